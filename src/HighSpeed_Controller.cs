using UnityEngine;

/// <summary>
/// The high-speed counter of the race; GamePlay_Controller sets it to 0 when a race starts.
/// </summary>
[System.Serializable]
public class HighSpeed_Controller : MonoBehaviour
{

	[System.NonSerialized]
	public static  int highspeed;

}
