/*
 * Edits the field value with an on-screen keypad that appends to or trims textFieldString, which
 * starts as "60". A touch that begins on knopka parses that text as a float and, if it parses,
 * stores it in field on the General_Function component of the object tagged "General_Function".
 * Text that does not parse leaves field unchanged.
 */
using UnityEngine;
using System.Globalization;

[System.Serializable]
public class Field : MonoBehaviour
{
	
	
	
	 public GUITexture knopka;
	 public string textFieldString = "60";
	 public float	x3 = 12.5f;
	 public float	x4 = 21;
	
	
	void Start () {
	
	}

	void Update () {
	
	// Fetched each frame, even without a touch, so the tagged object has to be present while this
	// runs.
	GameObject generalFunction = GameObject.FindGameObjectWithTag("General_Function");
	General_Function script = (General_Function)generalFunction.GetComponent("General_Function");

	
 	if (Input.touchCount > 0)
 {
 UnityEngine.Touch touch = Input.touches[0];
 if(touch.phase == TouchPhase.Began)
 {
 if(knopka.HitTest(touch.position))
 {
 
 float field;
 // Invariant culture reads "." as the decimal point whatever the phone's locale, so "60.5" gives
 // 60.5; a string like "6.0.5" fails and nothing is written.
 if(float.TryParse(textFieldString, NumberStyles.Float, CultureInfo.InvariantCulture, out field))
 script.field = field;
 
 }
 }
}
} 



	void OnGUI () {
	 GUI.skin = (GUISkin)Resources.Load("GUISkin");
	 // Sizes come from Screen.height and Screen.width. With a height of 720 and x3 at 12.5, each
	 // key is 57.6 pixels wide.
	 if( GUI.Button(new Rect(Screen.height/2.3f, Screen.width/34, Screen.height/12.5f, Screen.width/21), "1") ) textFieldString += "1";
	 if( GUI.Button(new Rect(Screen.height/1.85f, Screen.width/34, Screen.height/x3, Screen.width/x4), "2") ) textFieldString += "2";
	if( GUI.Button(new Rect(Screen.height/1.55f, Screen.width/34, Screen.height/x3, Screen.width/x4), "3") ) textFieldString += "3";
	if( GUI.Button(new Rect(Screen.height/2.3f, Screen.width/11, Screen.height/x3, Screen.width/x4), "4") ) textFieldString += "4";
	 if( GUI.Button(new Rect(Screen.height/1.85f, Screen.width/11, Screen.height/x3, Screen.width/x4), "5") ) textFieldString += "5";
	 if( GUI.Button(new Rect(Screen.height/1.55f, Screen.width/11, Screen.height/x3, Screen.width/x4), "6") ) textFieldString += "6";
	if( GUI.Button(new Rect(Screen.height/2.3f, Screen.width/6.5f, Screen.height/x3, Screen.width/x4), "7") ) textFieldString += "7";
	if( GUI.Button(new Rect(Screen.height/1.85f, Screen.width/6.5f, Screen.height/x3, Screen.width/x4), "8") ) textFieldString += "8";
	if( GUI.Button(new Rect(Screen.height/1.55f, Screen.width/6.5f, Screen.height/x3, Screen.width/x4), "9") ) textFieldString += "9";
 	if( GUI.Button(new Rect(Screen.height/2.3f, Screen.width/4.5f, Screen.height/x3, Screen.width/x4), ".") ) textFieldString += ".";
 	if( GUI.Button(new Rect(Screen.height/1.85f, Screen.width/4.5f, Screen.height/x3, Screen.width/x4), "0") ) textFieldString += "0";
	// Del removes only the last character, so "60" becomes "6"; the length check keeps Substring
	// from being called on an empty string.
	if( GUI.Button(new Rect(Screen.height/1.55f, Screen.width/4.5f, Screen.height/x3, Screen.width/x4), "Del") && textFieldString.Length > 0 ) textFieldString = textFieldString.Substring(0, textFieldString.Length - 1);
 	textFieldString = GUI.TextField(new Rect (Screen.height/25, Screen.height/5, Screen.height/8, Screen.height/12),textFieldString);
	}
}
