using UnityEngine;

/// <summary>
/// Receives the Audio_Click message that every button sends, and plays the click on this object's
/// AudioSource.
/// </summary>
[System.Serializable]
public class Audio_Controller : MonoBehaviour {

	public void Audio_Click () {
		GetComponent<AudioSource> ().Play ();
	}

}
