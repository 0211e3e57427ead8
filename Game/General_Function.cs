/*
 * Every frame copies Game_time into Time.timeScale and field and far into the main camera, so a
 * change to these fields takes effect on the next frame.
 */
using System;
using UnityEngine;

[Serializable]
public class General_Function : MonoBehaviour
{
	public float Game_time;

	public float field;

	public float far;

	public General_Function()
	{
		Game_time = 1f;
		field = 60f;
		far = 500f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Camera mainCamera = GameObject.FindGameObjectWithTag("MainCamera").camera;
		Time.timeScale = Game_time;
		mainCamera.fieldOfView = field;
		mainCamera.far = far;
	}
}
