/*
 * Flips the object 180 degrees about z each time more than speed seconds pass.
 */
using System;
using UnityEngine;

[System.Serializable]
public class rotate_z : MonoBehaviour
{
	public float speed;
	private float time;

	public virtual void Start()
	{
		// A random start keeps instances out of step.
		time = UnityEngine.Random.Range(0f, 1f);
	}

	public virtual void Update()
	{
		time += Time.deltaTime;
		if (!(time <= speed))
		{
			transform.Rotate(Vector3.forward * 180);
			time = 0;
		}
	}

	public virtual void Main()
	{
	}
}
