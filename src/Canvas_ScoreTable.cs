/*
 * Handles the score table's buttons after a run. Every action sends Audio_Click, and Next and
 * Restart also send Show to the HeyZap object before moving on.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class Canvas_ScoreTable : MonoBehaviour {

	public GameObject main_menu;
	public GameObject loading;
	public GameObject show_interstitial;
	public GameObject audio_controller;
	public GameObject next;

	/// <summary>
	/// The banner is shown as soon as the table appears.
	/// </summary>
	public void Start () {
		audio_controller = GameObject.Find ("Audio_Controller");
		GameObject.Find ("HeyZap").SendMessage ("Banner_Show", SendMessageOptions.DontRequireReceiver);
	}

	public void MainMenu () {
		GameObject.Find ("HeyZap").SendMessage ("Banner_Show", SendMessageOptions.DontRequireReceiver);
		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Controller.paused = false;
		Application.LoadLevel ("MainMenu");
		Destroy (this.gameObject);
	}

	public void Share () {
		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		print ("share");
	}

	public void Ranking () {
		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Ranking and Leaderboard send the same ShowLeaderBoard message to the GPGS object.
		GameObject.Find ("GPGS").SendMessage ("ShowLeaderBoard", SendMessageOptions.DontRequireReceiver);
	}

	public void Leaderboard () {
		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("GPGS").SendMessage ("ShowLeaderBoard", SendMessageOptions.DontRequireReceiver);
	}

	public void Next () {
		GameObject.Find ("HeyZap").SendMessage ("Show", SendMessageOptions.DontRequireReceiver);
		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Spawns the next prefab and removes this canvas without loading a scene.
		Instantiate (next);
		Destroy (this.gameObject);
	}

	public void Restart () {
		GameObject.Find ("HeyZap").SendMessage ("Show", SendMessageOptions.DontRequireReceiver);
		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Loads the Levels scene directly and leaves Controller.paused as it is.
		Application.LoadLevel("Levels");
	}

}
