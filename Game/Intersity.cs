/*
 * Sets Sun's light intensity from a GUI slider when a touch begins on the knopka texture. OnGUI
 * shows the current value as a label and lets the slider set Red between 0 and 8. Update copies
 * Red to the light only on the first frame of a touch.
 */
using System;
using UnityEngine;

[Serializable]
public class Intersity : MonoBehaviour
{
	public GUITexture knopka;

	public float Red;

	public GameObject Sun;

	public float x;

	public float x2;

	public float x3;

	public float x4;

	public float x5;

	private Transform held;

	public Intersity()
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
		if (touch.phase == TouchPhase.Began && knopka.HitTest(touch.position))
		{
			Sun.light.intensity = Red;
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = (GUISkin)Resources.Load("GUISkin");
		GUI.Label(new Rect(Screen.height / 27, Screen.width / 8, Screen.height / x3, Screen.width / x4), Red.ToString());
		Red = GUI.HorizontalSlider(new Rect(Screen.height / x, Screen.width / 7.5f, Screen.height / x3, Screen.width / x4), Red, 0f, 8f);
	}
}
