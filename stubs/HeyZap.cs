// Stand-in for the ad service, on the object named HeyZap: it shows no ad and writes one line on
// standard output for each thing that the game asks of it.
using UnityEngine;

[System.Serializable]
public class HeyZap : MonoBehaviour {

	public void Banner_Show () {
		System.Console.WriteLine ("banner shown");
	}

	public void Banner_Hide () {
		System.Console.WriteLine ("banner hidden");
	}

	public void Show () {
		System.Console.WriteLine ("video ad shown");
	}

}
