/*
 * Edits the far value with an on-screen keypad. The digit, "." and "Del" buttons change
 * textFieldString, and the text field can also edit it directly. When a touch begins on knopka,
 * the string is parsed as a float and, if that works, written to far on the General_Function
 * component of the object tagged "General_Function". Text that does not parse leaves far as it
 * was.
 */
using UnityEngine;
using System.Globalization;

[System.Serializable]
public class Fars : MonoBehaviour
{
	
	
	
	 public GUITexture knopka;
	 public string textFieldString = "500";
	 public float	x3 = 12.5f;
	 public float	x4 = 21;
	
void Start () {
	
	}

	void Update () {
	
	// Looked up every frame before any touch check, so the tagged object has to exist for as long
	// as this script runs.
	GameObject generalFunction = GameObject.FindGameObjectWithTag("General_Function");
	General_Function script = (General_Function)generalFunction.GetComponent("General_Function");

	
 	if (Input.touchCount > 0)
 {
 UnityEngine.Touch touch = Input.touches[0];
 if(touch.phase == TouchPhase.Began)
 {
 if(knopka.HitTest(touch.position))
 {
 
 float far;
 // Invariant culture makes "." the decimal separator on every device locale, matching the keypad;
 // "1.2.3" or an empty string fails and is ignored.
 if(float.TryParse(textFieldString, NumberStyles.Float, CultureInfo.InvariantCulture, out far))
 script.far = far;
 
 }
 }
}
} 



	void OnGUI () {
	 GUI.skin = (GUISkin)Resources.Load("GUISkin");
	 // Digits are appended to the end, so the default "500" becomes "5001" after a press of 1.
	 // This button uses fixed divisors 12.5 and 21 instead of x3 and x4.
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
	if( GUI.Button(new Rect(Screen.height/1.55f, Screen.width/4.5f, Screen.height/x3, Screen.width/x4), "Del") && textFieldString.Length > 0 ) textFieldString = textFieldString.Substring(0, textFieldString.Length - 1);
 	// The text field returns the edited text each frame, so typing into it directly replaces what
 	// the keypad built.
 	textFieldString = GUI.TextField(new Rect (Screen.height/25, Screen.height/5, Screen.height/8, Screen.height/12),textFieldString);
	}
}
