/*
 * Each frame applies behaviour that other scripts switch on: rotation, turning to face the main
 * camera, translation along local axes, and copying isTriggers onto the collider. Rotation and
 * movement scale with Time.deltaTime, so rotate_y 2 with rotate_speed 45 turns the object 90
 * degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class transform_obj : MonoBehaviour
{
	public bool rotate_on;

	public int rotate_x;

	public int rotate_y;

	public int rotate_z;

	public int rotate_speed;

	public bool look_me;

	public bool translates;

	public int translates_x;

	public int translates_y;

	public int translates_z;

	public bool isTriggers;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Transform cameraTransform = GameObject.FindGameObjectWithTag("MainCamera").transform;
		if (rotate_on)
		{
			transform.Rotate(rotate_x * Time.deltaTime * rotate_speed, rotate_y * Time.deltaTime * rotate_speed, rotate_z * Time.deltaTime * rotate_speed);
		}
		if (look_me)
		{
			transform.LookAt(cameraTransform);
		}
		if (translates)
		{
			transform.Translate(Time.deltaTime * translates_x, Time.deltaTime * translates_y, Time.deltaTime * translates_z);
		}
		if (isTriggers)
		{
			transform.collider.isTrigger = true;
		}
		if (!isTriggers)
		{
			transform.collider.isTrigger = false;
		}
	}
}
