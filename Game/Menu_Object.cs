/*
 * Opens an object-spawning window when a touch begins on knopka, dimming it and disabling control
 * until Back closes the window. The window has two pages chosen by stan_obj: the first holds Back
 * and "Standart Object", the second lists four prefabs instantiated at spawn, each with a
 * Rigidbody when the toggle is on. Every size comes from Screen.height.
 */
using UnityEngine;
using System;

public class Menu_Object : MonoBehaviour {
	public GUITexture knopka;
	public controls control;
	public bool onoff;
	public Transform spawn;
	public GameObject cube;
	public GameObject sphere;
	public GameObject capsule;
	public GameObject cylinder;
	public bool rigidbody_toogle;
	public bool stan_obj=true;
	void Update()
	{
		int i = Input.touchCount;
		for (int m = 0; m < i; m ++) {
			UnityEngine.Touch myTouch = Input.GetTouch(m);
			if(myTouch.phase == TouchPhase.Began && knopka.HitTest(myTouch.position))
			{
				// Color is a struct, so alpha is set on a copy and assigned back.
				var pressed = knopka.color;
				pressed.a = 0.1f;
				knopka.color = pressed;
				onoff = true;
				control.enabled= false;
			}
			// Any ended touch, not only one on knopka, restores alpha to 0.5.
			if (myTouch.phase == TouchPhase.Ended)
			{
				var released = knopka.color;
				released.a = 0.5f;
				knopka.color = released;
			}
		}
	}
	
	void OnGUI() 
	{
		// The window draws only while onoff is set and is sized from screen height, e.g. 1080
		// gives about 1543 by 982 pixels.
		if(onoff)
			GUI.Window (0, new Rect (Screen.height/20, Screen.height/20, Screen.height/0.7f, Screen.height/1.1f), WindowFunction, "GameObject");
	}
	public void WindowFunction(int windowID) 
	{
		if (stan_obj)
		{
			if(GUI.Button(new Rect(Screen.height/0.9f ,Screen.height/15 ,Screen.height/5 ,Screen.height/10), "Back"))
			{
				onoff = false;
				control.enabled = true;
			}
			if(GUI.Button(new Rect(Screen.height/20 ,Screen.height/15 ,Screen.height/1 ,Screen.height/10), "Standart Object"))
				stan_obj = !stan_obj;
		}
		if(!stan_obj)
		{
			// The toggle's value stays in the field, so it persists across frames and spawns.
			rigidbody_toogle = GUI.Toggle(new Rect(Screen.height/0.9f ,Screen.height/11 ,Screen.height/2 ,Screen.height/10), rigidbody_toogle, "Rigidbody");
			// Each spawn button nests a whole if/else, so a click spawns exactly one copy, with or
			// without a Rigidbody.
			if(GUI.Button(new Rect(Screen.height/20 ,Screen.height/15 ,Screen.height/1 ,Screen.height/10), "Cube"))
				if(rigidbody_toogle)
			{
					var spawned = (GameObject)Instantiate(cube, spawn.transform.position, Quaternion.identity);
					spawned.AddComponent(typeof(Rigidbody));
				}
				else if(!rigidbody_toogle)
		      

			{
					Instantiate(cube, spawn.transform.position, Quaternion.identity);
				}
			if(GUI.Button(new Rect(Screen.height/20 ,Screen.height/5 ,Screen.height/1 ,Screen.height/10), "Sphere"))
				if(rigidbody_toogle)
				{
					var spawned = (GameObject)Instantiate(sphere, spawn.transform.position, Quaternion.identity);
					spawned.AddComponent(typeof(Rigidbody));
				}
				else if(!rigidbody_toogle)
				{
					Instantiate(sphere, spawn.transform.position, Quaternion.identity);
				}
			if(GUI.Button(new Rect(Screen.height/20 ,Screen.height/3 ,Screen.height/1 ,Screen.height/10), "Capsule"))
				if(rigidbody_toogle)
				{
					var spawned = (GameObject)Instantiate(capsule, spawn.transform.position, Quaternion.identity);
					spawned.AddComponent(typeof(Rigidbody));
				}
				else if(!rigidbody_toogle)
				{
					Instantiate(capsule, spawn.transform.position, Quaternion.identity);
				}
			if(GUI.Button(new Rect(Screen.height/20 ,Screen.height/2.15f ,Screen.height/1 ,Screen.height/10), "Cylinder"))
				if(rigidbody_toogle)
				{
					var spawned = (GameObject)Instantiate(cylinder, spawn.transform.position, Quaternion.identity);
					spawned.AddComponent(typeof(Rigidbody));
				}
				else if(!rigidbody_toogle)
				{
					Instantiate(cylinder, spawn.transform.position, Quaternion.identity);
				}
			// Returns to the first page while keeping the window open and control disabled.
			if(GUI.Button(new Rect(Screen.height/0.9f, Screen.height/5, Screen.height/5, Screen.height/10), "Back"))
				stan_obj = true;
		}
	}
}
