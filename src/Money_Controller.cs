/*
 * Writes Controller.money into this Text every frame, with no decimal places.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine;

[System.Serializable]
public class Money_Controller : MonoBehaviour{

	public void Update () {

		GetComponent<Text> ().text = Controller.money.ToString ("f0");

	}
}
