using UnityEngine;

/// <summary>
/// The race's score multiplier: Player.Score_M and Score_G multiply by it, Player.Times raises it.
/// </summary>
[System.Serializable]
public class Times_Controller : MonoBehaviour
{

	[System.NonSerialized]
	public static  int times;

}
