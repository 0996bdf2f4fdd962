/*
 * Handles the pause menu's buttons: resume, restart, settings and return to the main menu. Each
 * one first sends Audio_Click to the audio controller.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class Canvas_Pause : MonoBehaviour {

	public GameObject settings;
	public GameObject main_menu;
	public GameObject loading;
	public GameObject audio_controller;
	public GameObject player;

	public void Start () {
		audio_controller = GameObject.Find ("Audio_Controller");
		player = GameObject.Find ("Player");
	}

	public void Play () {
		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Setting timeScale back to 1 undoes the pause. can_play is restored only when
		// Player.crashed is false, so resuming after a crash leaves play disabled.
		Time.timeScale = 1f;
		player.GetComponent<AudioSource> ().Play ();
		Controller.paused = false;
		if (!Player.crashed) {
			Controller.can_play = true;
		}
		
		Destroy (this.gameObject);
	}

	public void Restart () {
		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Time.timeScale = 1f;
		Controller.paused = false;
		Instantiate (loading);
	}

	public void Settings () {
		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Instantiate (settings);
	}

	public void MainMenu () {
		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Time.timeScale is global and survives a scene load, so it is reset before MainMenu
		// loads.
		Time.timeScale = 1f;
		Controller.paused = false;
		Application.LoadLevel ("MainMenu");
		Destroy (this.gameObject);
	}

}
