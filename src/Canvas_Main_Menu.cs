/*
 * Runs the main menu canvas. On start it shows the banner through the HeyZap object, removes any
 * leftover gameplay canvas, sends Login to the GPGS object, and plays or stops the Controller
 * object's music according to Controller.music. Buttons choose a vehicle, toggle music, open
 * settings or request a video, and Escape quits after a short delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class Canvas_Main_Menu : MonoBehaviour {
	
	public static int canvas_layer;
	public GameObject menu_settings;
	public GameObject menu_next;
	public GameObject audio_controller;
	public GameObject controller;

	/// <summary>
	/// GameObject.Find returns null when no object has the name, so objects named HeyZap, GPGS and
	/// Controller must be in the scene for these calls to work.
	/// </summary>
	public void Start () {
		GameObject.Find ("HeyZap").SendMessage ("Banner_Show", SendMessageOptions.DontRequireReceiver);
		audio_controller = GameObject.Find ("Audio_Controller");
		canvas_layer = 0;
		Destroy (GameObject.Find("Canvas_GamePlay(Clone)"));
		GameObject.Find("GPGS").SendMessage("Login", SendMessageOptions.DontRequireReceiver);
		controller = GameObject.Find("Controller");
		if ( Controller.music == 0 ) {
			controller.GetComponent<AudioSource>().Play();
		} else {
			controller.GetComponent<AudioSource>().Stop();
		}
	}

	public void Play_01 () {
		
		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// This index tells Button_Braking, Button_Handling and Button_TopSpeed which vehicle's
		// stats to read and raise.
		Controller.player_object = 1;
		Instantiate (menu_next);
		Destroy (this.gameObject);
	}

	public void Play_02 () {

		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Controller.player_object = 2;
		Instantiate (menu_next);
		Destroy (this.gameObject);
	}
	
	/// <summary>
	/// Controller.music 0 means playing and 1 means stopped; each toggle is saved under the music
	/// key.
	/// </summary>
	public void Music () {
		if ( Controller.music == 0 ) {
			
			Controller.music = 1;
			PlayerPrefs.SetInt("music", Controller.music);
			controller.GetComponent<AudioSource>().Stop();

		} else {
			
			Controller.music = 0;
			PlayerPrefs.SetInt("music", Controller.music);
			controller.GetComponent<AudioSource>().Play();

		}
	}

	public void Settings () {

		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Instantiate (menu_settings);
	}

	public void Video () {

		GameObject.Find ("HeyZap").SendMessage ("Show", SendMessageOptions.DontRequireReceiver);
	}

	public void Update () {
		if (Input.GetKeyDown( KeyCode.Escape)) {
			
			StartCoroutine (Quit());

		}
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, and each Escape press starts its own coroutine.
	/// </summary>
	public IEnumerator Quit(){
		yield return new WaitForSeconds (0.4f);
		Application.Quit ();
	}

}
