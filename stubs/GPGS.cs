// Stand-in for the sign-in and leaderboard service, on the object named GPGS: it signs no one in and
// writes one line on standard output for each thing that the game asks of it.
using UnityEngine;

[System.Serializable]
public class GPGS : MonoBehaviour {

	public void Login () {
		System.Console.WriteLine ("sign-in asked");
	}

	public void ShowLeaderBoard () {
		System.Console.WriteLine ("leaderboard shown");
	}

}
