/*
 * Raises the handling stat of the vehicle chosen by Controller.player_object, one step per
 * Increase call, and hides this button's image once that stat is at its cap. Increase is meant to
 * be used as a click handler. It saves the current money under the money key and plays the
 * attached AudioSource. Then it adds increase to the matching Controller handling field and saves
 * it under the identically named PlayerPrefs key. Update checks the same fields every frame, so
 * the button shows again by itself if the stat drops below its cap.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class Button_Handling : MonoBehaviour {

	/// <summary>
	/// Amount added per call; with 0.02, a handling of 0.50 becomes 0.52, then 0.54.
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
	/// The cap check comes before the addition, so the final step can overshoot. At 0.99 with a cap
	/// of 1.0 the stat ends at 1.01, and every later call is a no-op for the stat. With
	/// player_object outside 1 to 6 no stat changes, but money is still written and the sound still
	/// plays.
	/// </summary>
	public void Increase (){
		
		PlayerPrefs.SetInt ("money", Controller.money);
		GetComponent<AudioSource> ().Play ();

		// Only one of these separate ifs can match, since player_object holds one value at a time.
		if ( Controller.player_object == 1){
			if ( Controller.player_object_01_handling >= Controller.player_object_01_handling_max ){
			} else {
				Controller.player_object_01_handling = Controller.player_object_01_handling + increase;
				PlayerPrefs.SetFloat ("player_object_01_handling", Controller.player_object_01_handling);
			}
		}
		if ( Controller.player_object == 2){
			if ( Controller.player_object_02_handling >= Controller.player_object_02_handling_max ){
			} else {
				Controller.player_object_02_handling = Controller.player_object_02_handling + increase;
				PlayerPrefs.SetFloat ("player_object_02_handling", Controller.player_object_02_handling);
			}
		}
		if ( Controller.player_object == 3){
			if ( Controller.player_object_03_handling >= Controller.player_object_03_handling_max ){
			} else {
				Controller.player_object_03_handling = Controller.player_object_03_handling + increase;
				PlayerPrefs.SetFloat ("player_object_03_handling", Controller.player_object_03_handling);
			}
		}
		if ( Controller.player_object == 4){
			if ( Controller.player_object_04_handling >= Controller.player_object_04_handling_max ){
			} else {
				Controller.player_object_04_handling = Controller.player_object_04_handling + increase;
				PlayerPrefs.SetFloat ("player_object_04_handling", Controller.player_object_04_handling);
			}
		}
		if ( Controller.player_object == 5){
			if ( Controller.player_object_05_handling >= Controller.player_object_05_handling_max ){
			} else {
				Controller.player_object_05_handling = Controller.player_object_05_handling + increase;
				PlayerPrefs.SetFloat ("player_object_05_handling", Controller.player_object_05_handling);
			}
		}
		if ( Controller.player_object == 6){
			if ( Controller.player_object_06_handling >= Controller.player_object_06_handling_max ){
			} else {
				Controller.player_object_06_handling = Controller.player_object_06_handling + increase;
				PlayerPrefs.SetFloat ("player_object_06_handling", Controller.player_object_06_handling);
			}
		}

	}

	/// <summary>
	/// Mirrors the selection in Increase. If player_object is outside 1 to 6 nothing runs, so the
	/// image stays as it last was.
	/// </summary>
	public void Update () {

		if ( Controller.player_object == 1){

			if ( Controller.player_object_01_handling >= Controller.player_object_01_handling_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 2){

			if ( Controller.player_object_02_handling >= Controller.player_object_02_handling_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 3){

			if ( Controller.player_object_03_handling >= Controller.player_object_03_handling_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 4){

			if ( Controller.player_object_04_handling >= Controller.player_object_04_handling_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 5){

			if ( Controller.player_object_05_handling >= Controller.player_object_05_handling_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 6){

			if ( Controller.player_object_06_handling >= Controller.player_object_06_handling_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

	}
}
