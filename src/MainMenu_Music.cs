/*
 * Each frame shows button_true while Controller.music is 0, which means music is on, and
 * button_false otherwise.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class MainMenu_Music : MonoBehaviour {
	
	public Sprite button_true;
	public Sprite button_false;

	public void Start () {
		
	}

	public void Update () {
		if ( Controller.music == 0 ) {
			GetComponent<Image> ().sprite = button_true;
		} else {
			GetComponent<Image> ().sprite = button_false;
		}
	}

}
