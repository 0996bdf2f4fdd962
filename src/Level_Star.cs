/*
 * Keeps a spinning marker over the button for the current level. Get_Target runs five times a
 * second: it maps Controller.level 1 to 24 to an object named level_01 to level_24 and snaps the
 * marker to that object. Update spins the marker and repeats the snap every frame, so the marker
 * follows the button even if the button moves between checks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level_Star : MonoBehaviour {

	public float speed = 10f;
	public GameObject target;

	// Use this for initialization
	public void Start () {
		// A coroutine runs up to its first yield inside StartCoroutine. That means target is set
		// here, before the first Update reads it, as long as the level is between 1 and 24.
		StartCoroutine (Get_Target ());
	}

	public IEnumerator Get_Target(){
		
		while (true) {

			// A level outside 1 to 24 matches no branch and keeps the earlier target. If no target
			// was ever set, target is null and reading its RectTransform below throws.
			if ( Controller.level == 1 ) {
				target = GameObject.Find("level_01");
			} 
			if ( Controller.level == 2 ) {
				target = GameObject.Find("level_02");
			} 
			if ( Controller.level == 3 ) {
				target = GameObject.Find("level_03");
			} 
			if ( Controller.level == 4 ) {
				target = GameObject.Find("level_04");
			} 
			if ( Controller.level == 5 ) {
				target = GameObject.Find("level_05");
			} 
			if ( Controller.level == 6 ) {
				target = GameObject.Find("level_06");
			} 
			if ( Controller.level == 7 ) {
				target = GameObject.Find("level_07");
			} 
			if ( Controller.level == 8 ) {
				target = GameObject.Find("level_08");
			} 
			if ( Controller.level == 9 ) {
				target = GameObject.Find("level_09");
			} 
			if ( Controller.level == 10 ) {
				target = GameObject.Find("level_10");
			} 
			if ( Controller.level == 11 ) {
				target = GameObject.Find("level_11");
			} 
			if ( Controller.level == 12 ) {
				target = GameObject.Find("level_12");
			} 
			if ( Controller.level == 13 ) {
				target = GameObject.Find("level_13");
			} 
			if ( Controller.level == 14 ) {
				target = GameObject.Find("level_14");
			} 
			if ( Controller.level == 15 ) {
				target = GameObject.Find("level_15");
			} 
			if ( Controller.level == 16 ) {
				target = GameObject.Find("level_16");
			} 
			if ( Controller.level == 17 ) {
				target = GameObject.Find("level_17");
			} 
			if ( Controller.level == 18 ) {
				target = GameObject.Find("level_18");
			} 
			if ( Controller.level == 19 ) {
				target = GameObject.Find("level_19");
			} 
			if ( Controller.level == 20 ) {
				target = GameObject.Find("level_20");
			} 
			if ( Controller.level == 21 ) {
				target = GameObject.Find("level_21");
			} 
			if ( Controller.level == 22 ) {
				target = GameObject.Find("level_22");
			} 
			if ( Controller.level == 23 ) {
				target = GameObject.Find("level_23");
			} 
			if ( Controller.level == 24 ) {
				target = GameObject.Find("level_24");
			}

			// Copies the target's localPosition x, then its y, and keeps this object's z. Local
			// coordinates are relative to each object's own parent.
			transform.GetComponent<RectTransform> ().localPosition = new Vector3 (target.GetComponent<RectTransform>().localPosition.x, transform.GetComponent<RectTransform> ().localPosition.y, transform.GetComponent<RectTransform> ().localPosition.z);
			transform.GetComponent<RectTransform> ().localPosition = new Vector3 (transform.GetComponent<RectTransform> ().localPosition.x, target.GetComponent<RectTransform>().localPosition.y, transform.GetComponent<RectTransform> ().localPosition.z);

			yield return new WaitForSeconds (0.2f);
		}

	}

	/// <summary>
	/// A negative z rotation turns the marker clockwise on screen; at the default speed of 10, one
	/// full turn takes 36 seconds.
	/// </summary>
	public void Update () {


		// Turns speed degrees per second, whatever the frame rate.
		transform.GetComponent<RectTransform> ().Rotate (new Vector3 (0f, 0f, -speed * Time.deltaTime));
		transform.GetComponent<RectTransform> ().localPosition = new Vector3 (target.GetComponent<RectTransform>().localPosition.x, transform.GetComponent<RectTransform> ().localPosition.y, transform.GetComponent<RectTransform> ().localPosition.z);
		transform.GetComponent<RectTransform> ().localPosition = new Vector3 (transform.GetComponent<RectTransform> ().localPosition.x, target.GetComponent<RectTransform>().localPosition.y, transform.GetComponent<RectTransform> ().localPosition.z);
	}

}
