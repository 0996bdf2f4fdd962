/*
 * Raises the braking stat of the vehicle chosen by Controller.player_object, one step per Increase
 * call, and hides this button's image once that stat reaches its cap. Increase is meant to be
 * wired as a click handler. It saves the current money to PlayerPrefs and plays this object's
 * AudioSource. Then it adds increase to the matching Controller field and stores the result under
 * a key of the same name. Update reads the same Controller fields every frame, so the image comes
 * back on its own if the stat or cap changes elsewhere.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class Button_Braking : MonoBehaviour {

	/// <summary>
	/// Step added per upgrade; with 0.02 a stat goes 0.90, 0.92, 0.94 and so on.
	/// </summary>
	public float increase = 0.02f;
	public int price = 10000;
	public GameObject audio_controller;
	public GameObject shop_controller;

	public void Start () {
		audio_controller = GameObject.Find ("Audio_Controller");
		shop_controller = GameObject.Find ("Shop_Controller");
	}

	/// <summary>
	/// The cap is tested before adding, so the stat can pass the cap by less than one step. At 0.99
	/// with a cap of 1.0 it becomes 1.01, and later calls change nothing. A player_object outside 1
	/// to 6 changes no stat, though money is still saved and the sound still plays.
	/// </summary>
	public void Increase (){
		
		PlayerPrefs.SetInt ("money", Controller.money);
		GetComponent<AudioSource> ().Play ();

		// These are separate ifs, but at most one matches because player_object holds a single
		// value.
		if ( Controller.player_object == 1){
			if ( Controller.player_object_01_braking >= Controller.player_object_01_braking_max ){
			} else {
				Controller.player_object_01_braking = Controller.player_object_01_braking + increase;
				PlayerPrefs.SetFloat ("player_object_01_braking", Controller.player_object_01_braking);
			}
		}
		if ( Controller.player_object == 2){
			if ( Controller.player_object_02_braking >= Controller.player_object_02_braking_max ){
			} else {
				Controller.player_object_02_braking = Controller.player_object_02_braking + increase;
				PlayerPrefs.SetFloat ("player_object_02_braking", Controller.player_object_02_braking);
			}
		}
		if ( Controller.player_object == 3){
			if ( Controller.player_object_03_braking >= Controller.player_object_03_braking_max ){
			} else {
				Controller.player_object_03_braking = Controller.player_object_03_braking + increase;
				PlayerPrefs.SetFloat ("player_object_03_braking", Controller.player_object_03_braking);
			}
		}
		if ( Controller.player_object == 4){
			if ( Controller.player_object_04_braking >= Controller.player_object_04_braking_max ){
			} else {
				Controller.player_object_04_braking = Controller.player_object_04_braking + increase;
				PlayerPrefs.SetFloat ("player_object_04_braking", Controller.player_object_04_braking);
			}
		}
		if ( Controller.player_object == 5){
			if ( Controller.player_object_05_braking >= Controller.player_object_05_braking_max ){
			} else {
				Controller.player_object_05_braking = Controller.player_object_05_braking + increase;
				PlayerPrefs.SetFloat ("player_object_05_braking", Controller.player_object_05_braking);
			}
		}
		if ( Controller.player_object == 6){
			if ( Controller.player_object_06_braking >= Controller.player_object_06_braking_max ){
			} else {
				Controller.player_object_06_braking = Controller.player_object_06_braking + increase;
				PlayerPrefs.SetFloat ("player_object_06_braking", Controller.player_object_06_braking);
			}
		}

	}

	/// <summary>
	/// Uses the same per-vehicle selection as Increase. With player_object outside 1 to 6 no branch
	/// runs, and the image keeps whatever state it last had.
	/// </summary>
	public void Update () {

		if ( Controller.player_object == 1){

			if ( Controller.player_object_01_braking >= Controller.player_object_01_braking_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 2){
			
			if ( Controller.player_object_02_braking >= Controller.player_object_02_braking_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 3){

			if ( Controller.player_object_03_braking >= Controller.player_object_03_braking_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 4){

			if ( Controller.player_object_04_braking >= Controller.player_object_04_braking_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 5){

			if ( Controller.player_object_05_braking >= Controller.player_object_05_braking_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 6){

			if ( Controller.player_object_06_braking >= Controller.player_object_06_braking_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

	}
}
