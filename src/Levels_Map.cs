/*
 * Marks a finished level. After one second, unless start is set, it plays its sound and raises
 * Controller.level by one. It then saves level and reloads Levels four seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Levels_Map : MonoBehaviour {

	public bool start;

	// Use this for initialization
	public IEnumerator Start () {

		yield return new WaitForSeconds (1);

		if ( !start ){
			GetComponent<AudioSource> ().Play ();
			Controller.level = Controller.level + 1;
		}

		PlayerPrefs.SetInt ("level", Controller.level);

		yield return new WaitForSeconds (4);

		Application.LoadLevel ("Levels");
	}

}
