/*
 * Oped and Clode show or hide the renderers of every object tagged "Point Light" that exists when
 * they are called; lights added later stay unchanged until the next call.
 */
using System;
using UnityEngine;

[Serializable]
public class br : MonoBehaviour
{
	public virtual void Oped()
	{
		GameObject[] lights = GameObject.FindGameObjectsWithTag("Point Light");
		int index = 0;
		int count = lights.Length;
		while (index < count)
		{
			lights[index].renderer.enabled = true;
			index++;
		}
	}

	public virtual void Clode()
	{
		GameObject[] lights = GameObject.FindGameObjectsWithTag("Point Light");
		int index = 0;
		int count = lights.Length;
		while (index < count)
		{
			lights[index].renderer.enabled = false;
			index++;
		}
	}
}
