/*
 * Lets the player type a jump speed on an on-screen keypad and apply it by touching a button
 * texture. OnGUI edits textFieldString, and Update, when a new touch lands on knopka, parses that
 * same string and writes it into the Player object's FirstPersonControl, then plays its audio.
 */
using UnityEngine;
using System.Globalization;

[System.Serializable]
public class Jump : MonoBehaviour {

	public GUITexture knopka;
	public string textFieldString = string.Empty;
	
	// Use this for initialization
	public virtual void  Start () {
	}
	
	// Update is called once per frame
	public virtual void  Update () 
	{
		Camera mycam = GameObject.FindGameObjectWithTag("MainCamera").camera;
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		
		if (Input.touchCount > 0)
		{
			UnityEngine.Touch touch = Input.touches[0];
			// Only the first touch is read, and only as it begins, so a finger held on the button
			// applies the value once.
			if (touch.phase == TouchPhase.Began)
			{
				if(knopka.HitTest(touch.position))
				 {
					 // Invariant culture makes "." the decimal separator, matching the keypad's
					 // "." key. An empty or non-numeric field sets nothing, and the
					 // assignment below is skipped.
					 float jumpSpeed;
					 if (!float.TryParse(textFieldString, NumberStyles.Float, CultureInfo.InvariantCulture, out jumpSpeed)) return;
				 	 FirstPersonControl firstPersonControl = (FirstPersonControl)player.GetComponent("FirstPersonControl");
				 	 firstPersonControl.jumpSpeed = jumpSpeed;
					 player.audio.Play();
					}
			}
		}
	}
	public float x;
	public float x2;
    public float x3;
    public float x4;
	public virtual void  OnGUI()
	{
		GUI.skin = (GUISkin)Resources.Load("GUISkin");	
		
		// Key columns x are Screen.height over 2.3, 1.85 or 1.55 and rows y are Screen.width over
		// 34, 11, 6.5 or 4.5; on a 720 by 1280 screen the "1" key sits near x 313, y 38, sized
		// 57.6 by about 61.
		if (GUI.Button (new Rect ((Screen.height/2.3f),(Screen.width/34),(Screen.height/12.5f),(Screen.width/21)),"1")) textFieldString += "1";
		if (GUI.Button (new Rect ((Screen.height/1.85f),(Screen.width/34),(Screen.height/x3),(Screen.width/x4)),"2")) textFieldString += "2";
		if (GUI.Button (new Rect ((Screen.height/1.55f),(Screen.width/34),(Screen.height/x3),(Screen.width/x4)),"3")) textFieldString += "3";
		if (GUI.Button (new Rect ((Screen.height/2.3f),(Screen.width/11),(Screen.height/x3),(Screen.width/x4)),"4")) textFieldString += "4";
		if (GUI.Button (new Rect ((Screen.height/1.85f),(Screen.width/11),(Screen.height/x3),(Screen.width/x4)),"5")) textFieldString += "5";
		if (GUI.Button (new Rect ((Screen.height/1.55f),(Screen.width/11),(Screen.height/x3),(Screen.width/x4)),"6")) textFieldString += "6";
		if (GUI.Button (new Rect ((Screen.height/2.3f),(Screen.width/6.5f),(Screen.height/x3),(Screen.width/x4)),"7")) textFieldString += "7";
		if (GUI.Button (new Rect ((Screen.height/1.85f),(Screen.width/6.5f),(Screen.height/x3),(Screen.width/x4)),"8")) textFieldString += "8";
		if (GUI.Button (new Rect ((Screen.height/1.55f),(Screen.width/6.5f),(Screen.height/x3),(Screen.width/x4)),"9")) textFieldString += "9";
		if (GUI.Button (new Rect ((Screen.height/2.3f),(Screen.width/4.5f),(Screen.height/x3),(Screen.width/x4)),".")) textFieldString += ".";
		if (GUI.Button (new Rect ((Screen.height/1.85f),(Screen.width/4.5f),(Screen.height/x3),(Screen.width/x4)),"0")) textFieldString += "0";
		// Button is called before the length check so Del is still drawn when the field is empty;
		// the check then keeps Substring from getting a length of -1.
		if (GUI.Button (new Rect ((Screen.height/1.55f),(Screen.width/4.5f),(Screen.height/x3),(Screen.width/x4)),"Del") && textFieldString.Length > 0) textFieldString = textFieldString.Substring(0, textFieldString.Length - 1);
		// Drawn after the keys so it shows this pass's keypad input; assigning the result back
		// keeps edits typed straight into the field.
		textFieldString = GUI.TextField (new Rect (Screen.height/25,Screen.height/5,Screen.height/8,Screen.height/12), textFieldString);
	}
}
