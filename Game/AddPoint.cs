/*
 * ADDD instantiates the "Point Light" resource at spawn's position with no rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class AddPoint : MonoBehaviour
{
	public Transform spawn;

	public virtual void Start()
	{
	}

	public virtual void ADDD()
	{
		Instantiate(Resources.Load("Point Light"), spawn.position, Quaternion.identity);
	}
}
