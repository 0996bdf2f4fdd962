/*
 * Removes about four in nine of these objects at start. The rest flash by swapping the main
 * texture offset between 0 and 0.2 every 0.2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Neon : MonoBehaviour {

	public float scrollSpeed = 0.5f;
	public float offset;
	public float rotate;
	public int position = 1;

	// Use this for initialization
	public void Start () {
		// Integer Random.Range excludes the upper bound and returns 1 to 9, so values 1 to 4
		// destroy the object.
		if (Random.Range (1, 10) < 5) {
			Destroy(gameObject);
		}
		StartCoroutine (Scroll ());
	}

	public IEnumerator Scroll(){
		while (true) {
			if (position == 1) {
				position = 2;
				GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0,0));
			} else {
				position = 1;
				GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0.2f,0));
			}
			
			yield return new WaitForSeconds (0.2f);
		}
	}

}
