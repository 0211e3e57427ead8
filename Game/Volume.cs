/*
 * Sets the volume of an audio object. Keypad presses build textFieldString. When a touch starts on
 * knopka, a ray goes through the centre of the main camera's view. If it strikes an object tagged
 * "Object" and the text parses as a float, that object's AudioSource volume takes the value and
 * the Player object's audio plays as feedback.
 */
using UnityEngine;
using System.Globalization;

[System.Serializable]
public class Volume : MonoBehaviour
{
	
	
	
	 public GUITexture knopka;
	 /// <summary>
	 /// Empty at start, so parsing fails and no volume is set until digits are entered.
	 /// </summary>
	 public string textFieldString = System.String.Empty;
	 public float	x3 = 12.5f;
	 public float	x4 = 21;
	
void Start () {
	
	}

	void Update () {
	
	
	Camera camera = GameObject.FindGameObjectWithTag("MainCamera").camera;
	GameObject Player = GameObject.FindGameObjectWithTag("Player");
	
 	if (Input.touchCount > 0)
 {
 UnityEngine.Touch touch = Input.touches[0];
 if(touch.phase == TouchPhase.Began)
 {
 if(knopka.HitTest(touch.position))
 {
 
 // Aims at the screen centre rather than where the finger is, so the audio object has to be lined
 // up in the middle of the view.
 Ray ray = camera.ViewportPointToRay(new Vector3(0.5f,0.5f,0));
 RaycastHit hit;
 if(Physics.Raycast(ray, out hit)){
 if(hit.transform.gameObject.tag == "Object"){
 float volume;
 // Uses invariant culture so "." is always the decimal point. "0.5" sets volume 0.5, while an
 // empty or malformed string skips both the volume change and the Player sound.
 if(float.TryParse(textFieldString, NumberStyles.Float, CultureInfo.InvariantCulture, out volume)){
 hit.transform.gameObject.audio.volume  = volume;
 Player.audio.Play();
 }
 
 }
 }
 }
}
}
} 



	void OnGUI () {
	 GUI.skin = (GUISkin)Resources.Load("GUISkin");
	 // Each press appends one character; pressing 0, ., 8 in turn gives "0.8". This key uses fixed
	 // divisors 12.5 and 21 instead of x3 and x4.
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
 	// The returned string replaces textFieldString every frame, so direct typing and keypad
 	// presses share one value.
 	textFieldString = GUI.TextField(new Rect (Screen.height/25, Screen.height/5, Screen.height/8, Screen.height/12),textFieldString);
	}
}
