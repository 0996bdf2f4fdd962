/*
 * Waits one second after starting, then loads the Levels scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Loading_Start : MonoBehaviour {

	// Use this for initialization
	public IEnumerator Start () {
		yield return new WaitForSeconds (1);
		Application.LoadLevel ("Levels");
	}

}
