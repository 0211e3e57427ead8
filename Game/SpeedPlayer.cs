/*
 * Lets the player type a movement speed on an on-screen keypad and apply it by touching a button
 * texture. OnGUI edits textFieldString, and Update, on a new touch over knopka, parses that string
 * and sets the Player object's forward, backward and sidestep speeds in FirstPersonControl to the
 * one value, then plays its audio.
 */
using UnityEngine;
using System.Globalization;

[System.Serializable]
public class SpeedPlayer : MonoBehaviour {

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
			// Only the first touch is read, and only as it begins, so holding the finger down does
			// not reapply the value.
			if (touch.phase == TouchPhase.Began)
			{
				if(knopka.HitTest(touch.position))
				 {
					 // Invariant culture reads "." as the decimal point, as the keypad produces.
					 // Empty or malformed text changes no speed.
					 float speed;
					 if (!float.TryParse(textFieldString, NumberStyles.Float, CultureInfo.InvariantCulture, out speed)) return;
				 	 FirstPersonControl firstPersonControl = (FirstPersonControl)player.GetComponent("FirstPersonControl");
				 	 // One parsed value drives all three directions, so typing 4 makes forward,
				 	 // backward and sidestep speeds all 4.
				 	 firstPersonControl.forwardSpeed = speed;
					 firstPersonControl.backwardSpeed = speed;
					 firstPersonControl.sidestepSpeed = speed;
					 player.audio.Play();
				 }
			}
		}
	}
	
	
    /// <summary>
    /// Divisors for the size of every key after "1": Screen.height / 12.5 wide and Screen.width /
    /// 21 tall, matching the "1" key's fixed values; a 720 by 1280 screen gives 57.6 by about 61.
    /// </summary>
    public float x3 = 12.5f;
    public float x4 = 21;
	public virtual void  OnGUI()
	{
		GUI.skin = (GUISkin)Resources.Load("GUISkin");	
		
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
		// Button comes before the length test so Del is drawn even on an empty field, and the test
		// keeps Substring's length from going to -1.
		if (GUI.Button (new Rect ((Screen.height/1.55f),(Screen.width/4.5f),(Screen.height/x3),(Screen.width/x4)),"Del") && textFieldString.Length > 0) textFieldString = textFieldString.Substring(0, textFieldString.Length - 1);
		textFieldString = GUI.TextField (new Rect (Screen.height/25,Screen.height/5,Screen.height/8,Screen.height/12), textFieldString);
	}
}
