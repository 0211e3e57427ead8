/*
 * Sets the velocity of the tagged "Object" under the centre of camera1's view from two typed
 * numbers when a touch begins on knopka. OnGUI keeps x and z in step with two text fields. Update
 * hides gameobj every frame, and on a hit it sets the rigidbody's velocity and plays the Player's
 * audio.
 */
using System;
using UnityEngine;

[Serializable]
public class Velosity : MonoBehaviour
{
	public GUITexture gameobj;

	public string x;

	public string z;

	public Camera camera1;

	public GUITexture knopka;

	public Velosity()
	{
		// The fields start as the letters "X" and "Z", which are not whole numbers, so a tap sets
		// nothing until numbers are typed in.
		x = "X";
		z = "Z";
	}

	public virtual void OnGUI()
	{
		x = GUI.TextField(new Rect(Screen.height / 25, Screen.height / 25, Screen.height / 8, Screen.height / 12), x);
		z = GUI.TextField(new Rect(Screen.height / 25, Screen.height / 7, Screen.height / 8, Screen.height / 12), z);
	}

	public virtual void Update()
	{
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		gameobj.active = false;
		if (Input.touchCount <= 0)
		{
			return;
		}
		UnityEngine.Touch touch = Input.touches[0];
		if (touch.phase != TouchPhase.Began || !knopka.HitTest(touch.position))
		{
			return;
		}
		Ray ray = camera1.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f));
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit) && hit.transform.gameObject.tag == "Object")
		{
			int velocityX;
			int velocityZ;
			if (!int.TryParse(x, out velocityX) || !int.TryParse(z, out velocityZ)) return;
			// The vertical part is set to 0, so any vertical motion the object had is cancelled at
			// the tap.
			hit.rigidbody.velocity = new Vector3(velocityX, 0f, velocityZ);
			player.audio.Play();
		}
	}
}
