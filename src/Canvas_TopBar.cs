/*
 * Serves the top bar's buttons. Shop and DailyBonus spawn their menu prefabs, and watchandget
 * sends Show to the HeyZap object; each one first plays the click sound through the audio
 * controller.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class Canvas_TopBar : MonoBehaviour {

	public GameObject menu_shop;
	public GameObject menu_dailybonus;
	public GameObject video_show;
	public GameObject audio_controller;

	public void Start () {
		audio_controller = GameObject.Find ("Audio_Controller");
	}

	public void Shop () {
	
		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Adds the shop menu on top without removing the bar.
		Instantiate (menu_shop);
	}

	public void watchandget () {

		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject.Find ("HeyZap").SendMessage ("Show", SendMessageOptions.DontRequireReceiver);
	
	}

	public void DailyBonus () {

		audio_controller.SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Instantiate (menu_dailybonus);

	}

}
