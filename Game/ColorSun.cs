/*
 * Lets the user pick a light colour with three GUI sliders and applies it to Sun's light when a
 * touch begins on the knopka texture. OnGUI draws the labels and sliders on every GUI pass and
 * writes the chosen 0–1 values into Red, Green and Blue. Update reads those fields only on the
 * first frame of a new touch, so moving the sliders alone changes nothing until the button is
 * tapped.
 */
using System;
using UnityEngine;

[Serializable]
public class ColorSun : MonoBehaviour
{
	public GUITexture knopka;

	public float Red;

	public float Green;

	public float Blue;

	public GameObject Sun;

	public float x;

	public float x2;

	public float x3;

	public float x4;

	public float x5;

	private Transform held;

	public ColorSun()
	{
		x = 7f;
		x2 = 5.5f;
		x3 = 2f;
		x4 = 21f;
	}

	public virtual void Update()
	{
		if (Input.touchCount <= 0)
		{
			return;
		}
		UnityEngine.Touch touch = Input.touches[0];
		if (touch.phase != TouchPhase.Began || !knopka.HitTest(touch.position))
		{
			return;
		}
		// Each channel is read, changed and written back separately because Color is a struct
		// copied out of the property.
		Color color = Sun.light.color;
		color.r = Red;
		Sun.light.color = color;
		color = Sun.light.color;
		color.g = Green;
		Sun.light.color = color;
		color = Sun.light.color;
		color.b = Blue;
		Sun.light.color = color;
	}

	public virtual void OnGUI()
	{
		GUI.skin = (GUISkin)Resources.Load("GUISkin");
		GUI.Label(new Rect(Screen.height / 27, Screen.width / 8, Screen.height / x3, Screen.width / x4), "Red");
		GUI.Label(new Rect(Screen.height / 27, Screen.width / 5.5f, Screen.height / x3, Screen.width / x4), "Green");
		GUI.Label(new Rect(Screen.height / 27, Screen.width / 4.2f, Screen.height / x3, Screen.width / x4), "Blue");
		Red = GUI.HorizontalSlider(new Rect(Screen.height / x, Screen.width / 7.5f, Screen.height / x3, Screen.width / x4), Red, 0f, 1f);
		Green = GUI.HorizontalSlider(new Rect(Screen.height / x, Screen.width / 5.2f, Screen.height / x3, Screen.width / x4), Green, 0f, 1f);
		Blue = GUI.HorizontalSlider(new Rect(Screen.height / x, Screen.width / 4, Screen.height / x3, Screen.width / x4), Blue, 0f, 1f);
	}
}
