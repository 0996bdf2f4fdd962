/*
 * Each frame while Player.turbo is true, sets this object's height to a random value from 4.5 to
 * 4.6.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Camera_Shake : MonoBehaviour
{
	public Camera_Shake() {}
	
	#region Methods

	public virtual void Update()
	{
		if (Player.turbo == true)
		{
			// The position is edited as a copy and written back, since transform.position returns
			// a struct.
			Vector3 position = transform.position;
			position.y = UnityEngine.Random.Range(4.5f,4.6f);
			transform.position = position;
		}
	}
	
	public virtual void Main()
	{
	}
	
	#endregion
}
