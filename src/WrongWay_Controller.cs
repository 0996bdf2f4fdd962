using UnityEngine;

/// <summary>
/// The wrong-way counter of the race; GamePlay_Controller sets it to 0 when a race starts.
/// </summary>
[System.Serializable]
public class WrongWay_Controller : MonoBehaviour
{

	[System.NonSerialized]
	public static  int wrongway;

}
