/*
 * Draws a grid of twelve GUI buttons, the digits, "." and "Del", in four rows of three. Columns
 * are placed by dividing Screen.height (by 3, 2.3, 1.85) and rows by dividing Screen.width (by 34,
 * 11, 6.5, 4.5), e.g. a 1080-high screen puts columns at 360, about 470 and about 584 pixels.
 */
using UnityEngine;

public class Keyboard : MonoBehaviour {
	/// <summary>
	/// Only x3 and x4 are read below, as the divisors for button width and height.
	/// </summary>
	public float x = 1;
	public float x2 =5.5f;
	public float x3 =2;
	public float x4 =21;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		// This button alone uses literal divisors for its size instead of x3 and x4.
		if (GUI.Button(new Rect(Screen.height/3, Screen.width/34, Screen.height/12.5f, Screen.width/21), "1")){}
		if (GUI.Button(new Rect(Screen.height/2.3f, Screen.width/34, Screen.height/x3, Screen.width/x4), "2")){}
		if (GUI.Button(new Rect(Screen.height/1.85f, Screen.width/34, Screen.height/x3, Screen.width/x4), "3")){}
		if (GUI.Button(new Rect(Screen.height/3, Screen.width/11, Screen.height/x3, Screen.width/x4), "4")){}
		if (GUI.Button(new Rect(Screen.height/2.3f, Screen.width/11, Screen.height/x3, Screen.width/x4), "5")){}
		if (GUI.Button(new Rect(Screen.height/1.85f, Screen.width/11, Screen.height/x3, Screen.width/x4), "6")){}
		if (GUI.Button(new Rect(Screen.height/3, Screen.width/6.5f, Screen.height/x3, Screen.width/x4), "7")){}
		if (GUI.Button(new Rect(Screen.height/2.3f, Screen.width/6.5f, Screen.height/x3, Screen.width/x4), "8")){}
		if (GUI.Button(new Rect(Screen.height/1.85f, Screen.width/6.5f, Screen.height/x3, Screen.width/x4), "9")){}
		if (GUI.Button(new Rect(Screen.height/3, Screen.width/4.5f, Screen.height/x3, Screen.width/x4), ".")){}
		if (GUI.Button(new Rect(Screen.height/2.3f, Screen.width/4.5f, Screen.height/x3, Screen.width/x4), "0")){}
		if (GUI.Button(new Rect(Screen.height/1.85f, Screen.width/4.5f, Screen.height/x3, Screen.width/x4), "Del")){}
	}
}
