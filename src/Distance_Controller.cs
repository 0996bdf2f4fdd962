using UnityEngine;

/// <summary>
/// The distance counter of the race; GamePlay_Controller sets it to 0 when a race starts.
/// </summary>
[System.Serializable]
public class Distance_Controller : MonoBehaviour
{

	[System.NonSerialized]
	public static  int distance;

}
