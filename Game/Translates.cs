/*
 * Gives an on-screen keypad for typing three whole numbers and, when knopka is tapped, hands them
 * as a translation speed to the transform_obj of the tagged "Object" under the screen centre.
 * OnGUI draws three text fields, buttons that choose which field the keypad edits, and digit, dot
 * and Del keys. Update casts a ray from the middle of the main camera's view and, on a hit, turns
 * on translates and sets translates_x/y/z, which transform_obj applies every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Translates : MonoBehaviour
{
	public string x;

	public string y;

	public string z;

	/// <summary>
	/// xx, yy and zz choose the field the keypad writes to; the X, Y and Z buttons set exactly one
	/// of them, and the constructor starts with X chosen.
	/// </summary>
	public bool xx;

	public bool yy;

	public bool zz;

	/// <summary>
	/// x3 and x4 divide screen height and width to size most keypad keys; with the defaults, a
	/// screen 1080 pixels high gives keys 86.4 pixels wide.
	/// </summary>
	public float x3;

	public float x4;

	public GUITexture knopka;

	public Translates()
	{
		x = string.Empty;
		y = string.Empty;
		z = string.Empty;
		xx = true;
		x3 = 12.5f;
		x4 = 21f;
	}

	public virtual void OnGUI()
	{
		GUI.skin = (GUISkin)Resources.Load("GUISkin");
		// These text fields can also be edited directly, and the keypad only appends to or trims
		// the same strings.
		x = GUI.TextField(new Rect(Screen.height / 25, Screen.height / 5, Screen.height / 8, Screen.height / 12), x);
		if (GUI.Button(new Rect(Screen.height / 6, Screen.height / 5, Screen.height / 12, Screen.height / 12), "X"))
		{
			xx = true;
			yy = false;
			zz = false;
		}
		y = GUI.TextField(new Rect(Screen.height / 25, Screen.height / 3.3f, Screen.height / 8, Screen.height / 12), y);
		if (GUI.Button(new Rect(Screen.height / 6, Screen.height / 3.3f, Screen.height / 12, Screen.height / 12), "Y"))
		{
			xx = false;
			yy = true;
			zz = false;
		}
		z = GUI.TextField(new Rect(Screen.height / 25, Screen.height / 2.5f, Screen.height / 8, Screen.height / 12), z);
		if (GUI.Button(new Rect(Screen.height / 6, Screen.height / 2.5f, Screen.height / 12, Screen.height / 12), "Z"))
		{
			xx = false;
			yy = false;
			zz = true;
		}
		// Keys sit in a three-by-four grid, with columns at height/2.3, /1.85 and /1.55 and rows
		// at width/34, /11, /6.5 and /4.5. Each key appends its character to whichever fields are
		// chosen.
		if (GUI.Button(new Rect(Screen.height / 2.3f, Screen.width / 34, Screen.height / 12.5f, Screen.width / 21), "1"))
		{
			if (xx)
			{
				x = x + "1";
			}
			if (yy)
			{
				y = y + "1";
			}
			if (zz)
			{
				z = z + "1";
			}
		}
		if (GUI.Button(new Rect(Screen.height / 1.85f, Screen.width / 34, Screen.height / x3, Screen.width / x4), "2"))
		{
			if (xx)
			{
				x = x + "2";
			}
			if (yy)
			{
				y = y + "2";
			}
			if (zz)
			{
				z = z + "2";
			}
		}
		if (GUI.Button(new Rect(Screen.height / 1.55f, Screen.width / 34, Screen.height / x3, Screen.width / x4), "3"))
		{
			if (xx)
			{
				x = x + "3";
			}
			if (yy)
			{
				y = y + "3";
			}
			if (zz)
			{
				z = z + "3";
			}
		}
		if (GUI.Button(new Rect(Screen.height / 2.3f, Screen.width / 11, Screen.height / x3, Screen.width / x4), "4"))
		{
			if (xx)
			{
				x = x + "4";
			}
			if (yy)
			{
				y = y + "4";
			}
			if (zz)
			{
				z = z + "4";
			}
		}
		if (GUI.Button(new Rect(Screen.height / 1.85f, Screen.width / 11, Screen.height / x3, Screen.width / x4), "5"))
		{
			if (xx)
			{
				x = x + "5";
			}
			if (yy)
			{
				y = y + "5";
			}
			if (zz)
			{
				z = z + "5";
			}
		}
		if (GUI.Button(new Rect(Screen.height / 1.55f, Screen.width / 11, Screen.height / x3, Screen.width / x4), "6"))
		{
			if (xx)
			{
				x = x + "6";
			}
			if (yy)
			{
				y = y + "6";
			}
			if (zz)
			{
				z = z + "6";
			}
		}
		if (GUI.Button(new Rect(Screen.height / 2.3f, Screen.width / 6.5f, Screen.height / x3, Screen.width / x4), "7"))
		{
			if (xx)
			{
				x = x + "7";
			}
			if (yy)
			{
				y = y + "7";
			}
			if (zz)
			{
				z = z + "7";
			}
		}
		if (GUI.Button(new Rect(Screen.height / 1.85f, Screen.width / 6.5f, Screen.height / x3, Screen.width / x4), "8"))
		{
			if (xx)
			{
				x = x + "8";
			}
			if (yy)
			{
				y = y + "8";
			}
			if (zz)
			{
				z = z + "8";
			}
		}
		if (GUI.Button(new Rect(Screen.height / 1.55f, Screen.width / 6.5f, Screen.height / x3, Screen.width / x4), "9"))
		{
			if (xx)
			{
				x = x + "9";
			}
			if (yy)
			{
				y = y + "9";
			}
			if (zz)
			{
				z = z + "9";
			}
		}
		if (GUI.Button(new Rect(Screen.height / 2.3f, Screen.width / 4.5f, Screen.height / x3, Screen.width / x4), "."))
		{
			if (xx)
			{
				x = x + ".";
			}
			if (yy)
			{
				y = y + ".";
			}
			if (zz)
			{
				z = z + ".";
			}
		}
		if (GUI.Button(new Rect(Screen.height / 1.85f, Screen.width / 4.5f, Screen.height / x3, Screen.width / x4), "0"))
		{
			if (xx)
			{
				x = x + "0";
			}
			if (yy)
			{
				y = y + "0";
			}
			if (zz)
			{
				z = z + "0";
			}
		}
		// The method ends here unless Del is pressed; a press removes the last character of each
		// chosen non-empty field and leaves an empty field as it is.
		if (!GUI.Button(new Rect(Screen.height / 1.55f, Screen.width / 4.5f, Screen.height / x3, Screen.width / x4), "Del"))
		{
			return;
		}
		if (xx && x.Length > 0)
		{
			x = x.Substring(0, x.Length - 1);
		}
		if (yy && y.Length > 0)
		{
			y = y.Substring(0, y.Length - 1);
		}
		if (zz && z.Length > 0)
		{
			z = z.Substring(0, z.Length - 1);
		}
	}

	public virtual void Update()
	{
		Camera mainCamera = GameObject.FindGameObjectWithTag("MainCamera").camera;
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (Input.touchCount <= 0)
		{
			return;
		}
		UnityEngine.Touch touch = Input.touches[0];
		if (touch.phase != TouchPhase.Began || !knopka.HitTest(touch.position))
		{
			return;
		}
		// Viewport point (0.5, 0.5) is the centre of the view, so the ray picks whatever lies
		// under the middle of the screen.
		Ray ray = mainCamera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f));
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit) && hit.transform.gameObject.tag == "Object")
		{
			// All three fields must hold whole numbers: an empty field, a lone "." or a decimal
			// such as "1.5" makes the touch set nothing.
			int translateX;
			int translateY;
			int translateZ;
			if (!int.TryParse(x, out translateX) || !int.TryParse(y, out translateY) || !int.TryParse(z, out translateZ)) return;
			print("qwe");
			// The hit object must carry a transform_obj; its Update then moves the object by
			// translates_x/y/z units per second along its own axes.
			transform_obj target = (transform_obj)hit.transform.GetComponent("transform_obj");
			target.translates = true;
			target.translates_x = translateX;
			target.translates_y = translateY;
			target.translates_z = translateZ;
			// Plays the Player object's audio only after the values are set.
			player.audio.Play();
		}
	}
}
