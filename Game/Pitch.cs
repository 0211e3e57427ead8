/*
 * Sets the pitch of an audio object. Keypad buttons build textFieldString, and a touch that begins
 * on knopka casts a ray through the centre of the main camera's view. If the ray hits an object
 * tagged "Object" and the text parses as a float, that object's AudioSource pitch is set to the
 * number and the Player object's audio plays.
 */
using UnityEngine;
using System.Globalization;

[System.Serializable]
public class Pitch : MonoBehaviour
{
	
	
	
	 public GUITexture knopka;
	 /// <summary>
	 /// Starts empty, so a touch on knopka changes nothing until a number has been typed.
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
 
 // The ray comes from the view centre, not from the touch position, so the target has to be
 // centred on screen.
 Ray ray = camera.ViewportPointToRay(new Vector3(0.5f,0.5f,0));
 RaycastHit hit;
 if(Physics.Raycast(ray, out hit)){
 if(hit.transform.gameObject.tag == "Object"){
 float pitch;
 // Parsed only after a valid hit, with invariant culture so "." is the separator. "1.5" sets pitch
 // 1.5; "." alone fails, and then neither the pitch nor the Player sound changes.
 if(float.TryParse(textFieldString, NumberStyles.Float, CultureInfo.InvariantCulture, out pitch)){
 hit.transform.gameObject.audio.pitch  = pitch;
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
	// Del trims one character, and the length check leaves an empty string untouched.
	if( GUI.Button(new Rect(Screen.height/1.55f, Screen.width/4.5f, Screen.height/x3, Screen.width/x4), "Del") && textFieldString.Length > 0 ) textFieldString = textFieldString.Substring(0, textFieldString.Length - 1);
 	// TextField hands back whatever was typed, so direct typing and keypad presses edit the same
 	// string.
 	textFieldString = GUI.TextField(new Rect (Screen.height/25, Screen.height/5, Screen.height/8, Screen.height/12),textFieldString);
	}
}
