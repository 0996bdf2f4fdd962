/*
 * Destroys its own GameObject time seconds after Start, one second unless changed.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Destroy_AfterTime : MonoBehaviour
{

	public float time;

	public Destroy_AfterTime (){
		time = 1f;
	}

	public virtual  IEnumerator Start (){
		
		yield return new WaitForSeconds(time);
		
		Destroy(gameObject);
		
	}

}
