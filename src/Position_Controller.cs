using UnityEngine;

/// <summary>
/// The player's place in the race; Challenger lowers it for each rival left behind.
/// </summary>
[System.Serializable]
public class Position_Controller : MonoBehaviour
{

	[System.NonSerialized]
	public static  int position;

}
