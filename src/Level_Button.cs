/*
 * Shows this level button as open or closed, checking five times a second whether its level number
 * is at or below Controller.level. With progress at 3, levels 1 to 3 are open and level 4 is
 * closed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level_Button : MonoBehaviour {

	public int level = 1;
	public Sprite image_open;
	public Sprite image_closed;

	// Use this for initialization
	public void Start () {
		StartCoroutine (Check ());
	}

	public IEnumerator Check(){
		
		while (true) {
			
			if ( level <= Controller.level ){
				GetComponent<Image> ().sprite = image_open;
			} else {
				GetComponent<Image> ().sprite = image_closed;
			}

			yield return new WaitForSeconds (0.2f);
		}

	}

}
