/*
 * Each frame, hides this object's renderer while its parent is above y 1 and shows it again
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class Shadow : MonoBehaviour
{
	public bool player = true;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		if (transform.parent.transform.position.y > 1)
		{
			GetComponent<Renderer>().enabled = false;
		}
		else
		{
			GetComponent<Renderer>().enabled = true;
		}
	}

	public void Main ()
	{
	}
}
