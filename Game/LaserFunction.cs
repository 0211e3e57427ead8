/*
 * When a touch begins on knopka, spawns a copy of the laser body at this object's pose and
 * launches it forward.
 */
using System;
using UnityEngine;

[Serializable]
public class LaserFunction : MonoBehaviour
{
	public GUITexture knopka;

	public Rigidbody laser;

	public float initialSpeed;

	public LaserFunction()
	{
		initialSpeed = 20f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			UnityEngine.Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Began && knopka.HitTest(touch.position))
			{
				Rigidbody shot = (Rigidbody)Instantiate(laser, transform.position, transform.rotation);
				// TransformDirection turns local forward into world space, so each shot flies the
				// way this object faces at initialSpeed.
				shot.velocity = transform.TransformDirection(new Vector3(0f, 0f, initialSpeed));
			}
		}
	}
}
