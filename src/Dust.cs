/*
 * Every 0.1 s, stops this particle system while the parent is above y 1 and plays it otherwise, so
 * the dust shows only near the ground.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Dust : MonoBehaviour
{
	public virtual void Start ()
	{
		StartCoroutine(Dust_Check());
	}

	public virtual IEnumerator Dust_Check ()
	{
		for (;;)
		{
			yield return new WaitForSeconds(0.1f);
			if (transform.parent.transform.position.y > 1)
			{
				GetComponent<ParticleSystem>().Stop();
			}
			else
			{
				GetComponent<ParticleSystem>().Play();
			}
		}
	}

	public void Main ()
	{
	}
}
