/*
 * Tapping the knopka texture digs a crater where the screen centre meets the terrain, at a depth
 * typed into a text field. OnGUI draws a numeric keypad that edits textFieldString. Update parses
 * that string when a tap lands and hands it to the scene's MakeCrater: Shoot rescales the crater
 * pixels, then Crater digs at the hit's x and z.
 */
using UnityEngine;
using System.Globalization;
[System.Serializable]
public class ShootTerrain : MonoBehaviour {

	
	public GUITexture knopka;
	/// <summary>
	/// Keypad presses append to this starting text, so pressing 5 gives "0.015".
	/// </summary>
	public 	string	textFieldString = "0.01";
	public 	float RectHeightDivisor =12.5f;
	public 	float RectWidthDivisor =21;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		Camera cam = GameObject.FindGameObjectWithTag("MainCamera").camera;	
		if(Input.touchCount>0){	
			UnityEngine.Touch touch = Input.touches[0];
			
			if (touch.phase==TouchPhase.Began && knopka.HitTest(touch.position)){	
				
			Ray origin = cam.ViewportPointToRay(new Vector3(0.5f,0.5f,0)); 
			RaycastHit hit; 
				if( Physics.Raycast( origin, out hit) ) 
				{ 
					// Only terrain hits dig; hits on other colliders are ignored.
					if (hit.transform.gameObject.tag =="Terrain")
					{	float	depth;
					// The invariant culture makes "." the decimal mark on any device locale. Text
					// that does not parse, such as "0.01." after a second dot or an empty field,
					// skips the crater without any message.
					if (!float.TryParse(textFieldString, NumberStyles.Float, CultureInfo.InvariantCulture, out depth)) return;
					((MakeCrater)FindObjectOfType(typeof(MakeCrater))).Shoot(depth);
							((MakeCrater)FindObjectOfType(typeof(MakeCrater))).Crater(hit.point.x,hit.point.z);
					}
					
				}
				
			
				
			}
			
		}
	}
	
	
	public void OnGUI ()
	{
	GUI.skin= (GUISkin)Resources.Load("GUISkin");
		// The keys form a 3-by-4 grid, with columns at height/2.3, /1.85 and /1.55 and rows at
		// width/34, /11, /6.5 and /4.5. This first key uses literal divisors, while the others use
		// RectHeightDivisor and RectWidthDivisor.
		if (GUI.Button (new Rect(Screen.height/2.3f,Screen.width/34,Screen.height/12.5f,Screen.width/21), "1"))
			        textFieldString = textFieldString + "1";
		if (GUI.Button (new Rect(Screen.height/1.85f,Screen.width/34,Screen.height/(RectHeightDivisor),Screen.width/RectWidthDivisor), "2"))
			        textFieldString = textFieldString + "2";
		if (GUI.Button (new Rect(Screen.height/1.55f,Screen.width/34,Screen.height/(RectHeightDivisor),Screen.width/RectWidthDivisor), "3"))
			        textFieldString = textFieldString + "3";
		if (GUI.Button (new Rect(Screen.height/2.3f,Screen.width/11,Screen.height/(RectHeightDivisor),Screen.width/RectWidthDivisor), "4"))
			        textFieldString = textFieldString + "4";
		if (GUI.Button (new Rect(Screen.height/1.85f,Screen.width/11,Screen.height/(RectHeightDivisor),Screen.width/RectWidthDivisor), "5"))
			        textFieldString = textFieldString + "5";
		if (GUI.Button (new Rect(Screen.height/1.55f,Screen.width/11,Screen.height/(RectHeightDivisor),Screen.width/RectWidthDivisor), "6"))
			        textFieldString = textFieldString + "6";
		if (GUI.Button (new Rect(Screen.height/2.3f,Screen.width/6.5f,Screen.height/(RectHeightDivisor),Screen.width/RectWidthDivisor), "7"))
			        textFieldString = textFieldString + "7";
		if (GUI.Button (new Rect(Screen.height/1.85f,Screen.width/6.5f,Screen.height/(RectHeightDivisor),Screen.width/RectWidthDivisor), "8"))
			        textFieldString = textFieldString + "8";
		if (GUI.Button (new Rect(Screen.height/1.55f,Screen.width/6.5f,Screen.height/(RectHeightDivisor),Screen.width/RectWidthDivisor), "9"))
			        textFieldString = textFieldString + "9";
		if (GUI.Button (new Rect(Screen.height/2.3f,Screen.width/4.5f,Screen.height/(RectHeightDivisor),Screen.width/RectWidthDivisor), "."))
			        textFieldString = textFieldString + ".";
		if (GUI.Button (new Rect(Screen.height/1.85f,Screen.width/4.5f,Screen.height/(RectHeightDivisor),Screen.width/RectWidthDivisor), "0"))
			        textFieldString = textFieldString + "0";
		// The length check keeps Substring from being called on an empty string.
		if (GUI.Button (new Rect(Screen.height/1.55f,Screen.width/4.5f,Screen.height/(RectHeightDivisor),Screen.width/RectWidthDivisor), "Del") && textFieldString.Length > 0)
			        textFieldString = textFieldString.Substring(0, textFieldString.Length -1);
		
		// Direct typing edits the same string, and because the field is drawn after the keys it
		// shows any key press from this pass.
		textFieldString = GUI.TextField(new Rect(Screen.height/25,Screen.height/5,Screen.height/8,Screen.height/12), textFieldString);
	}
}
