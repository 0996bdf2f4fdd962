/*
 * Raises the top speed stat of the vehicle chosen by Controller.player_object, one step per
 * Increase call, and hides this button's image when that stat reaches its cap. Increase is
 * intended as a click handler. It first saves the current money under the money key and plays this
 * object's AudioSource. Then it adds increase to the matching Controller topspeed field and saves
 * it under the PlayerPrefs key of the same name. Update compares the same fields every frame, so
 * hiding and showing follows the stat without any extra call.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class Button_TopSpeed : MonoBehaviour {

	/// <summary>
	/// Amount added per upgrade; with 0.02 a top speed of 0.80 becomes 0.82, then 0.84.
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
	/// The stat is compared with its cap before the step is added, so it can finish above the cap.
	/// At 0.99 with a cap of 1.0 it becomes 1.01, and then stays there. For player_object outside 1
	/// to 6 no stat moves, while the money save and the sound still happen.
	/// </summary>
	public void Increase (){
		
		PlayerPrefs.SetInt ("money", Controller.money);
		GetComponent<AudioSource> ().Play ();

		// Only one branch can run per call, because player_object has a single value.
		if ( Controller.player_object == 1){
			if ( Controller.player_object_01_topspeed >= Controller.player_object_01_topspeed_max ){
			} else {
				Controller.player_object_01_topspeed = Controller.player_object_01_topspeed + increase;
				PlayerPrefs.SetFloat ("player_object_01_topspeed", Controller.player_object_01_topspeed);
			}
		}
		if ( Controller.player_object == 2){
			if ( Controller.player_object_02_topspeed >= Controller.player_object_02_topspeed_max ){
			} else {
				Controller.player_object_02_topspeed = Controller.player_object_02_topspeed + increase;
				PlayerPrefs.SetFloat ("player_object_02_topspeed", Controller.player_object_02_topspeed);
			}
		}
		if ( Controller.player_object == 3){
			if ( Controller.player_object_03_topspeed >= Controller.player_object_03_topspeed_max ){
			} else {
				Controller.player_object_03_topspeed = Controller.player_object_03_topspeed + increase;
				PlayerPrefs.SetFloat ("player_object_03_topspeed", Controller.player_object_03_topspeed);
			}
		}
		if ( Controller.player_object == 4){
			if ( Controller.player_object_04_topspeed >= Controller.player_object_04_topspeed_max ){
			} else {
				Controller.player_object_04_topspeed = Controller.player_object_04_topspeed + increase;
				PlayerPrefs.SetFloat ("player_object_04_topspeed", Controller.player_object_04_topspeed);
			}
		}
		if ( Controller.player_object == 5){
			if ( Controller.player_object_05_topspeed >= Controller.player_object_05_topspeed_max ){
			} else {
				Controller.player_object_05_topspeed = Controller.player_object_05_topspeed + increase;
				PlayerPrefs.SetFloat ("player_object_05_topspeed", Controller.player_object_05_topspeed);
			}
		}
		if ( Controller.player_object == 6){
			if ( Controller.player_object_06_topspeed >= Controller.player_object_06_topspeed_max ){
			} else {
				Controller.player_object_06_topspeed = Controller.player_object_06_topspeed + increase;
				PlayerPrefs.SetFloat ("player_object_06_topspeed", Controller.player_object_06_topspeed);
			}
		}

	}

	/// <summary>
	/// Same vehicle selection as Increase. For player_object outside 1 to 6 no branch runs, and the
	/// image stays in its last state.
	/// </summary>
	public void Update () {

		if ( Controller.player_object == 1){

			if ( Controller.player_object_01_topspeed >= Controller.player_object_01_topspeed_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 2){

			if ( Controller.player_object_02_topspeed >= Controller.player_object_02_topspeed_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 3){

			if ( Controller.player_object_03_topspeed >= Controller.player_object_03_topspeed_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 4){

			if ( Controller.player_object_04_topspeed >= Controller.player_object_04_topspeed_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 5){

			if ( Controller.player_object_05_topspeed >= Controller.player_object_05_topspeed_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

		if ( Controller.player_object == 6){

			if ( Controller.player_object_06_topspeed >= Controller.player_object_06_topspeed_max ){
				GetComponent<Image> ().enabled = false;
			} else {
				GetComponent<Image> ().enabled = true;
			}

		}

	}
}
