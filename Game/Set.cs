/*
 * Sets the texture tiling of an aimed object from a typed number. OnGUI draws a keypad that edits
 * textFieldString. When a touch begins on the GUITexture tagged "ShotGui", Update casts a ray
 * through the screen centre and gives the parsed value to the hit object's Select_material as
 * Scale. Select_material applies Scale to both texture axes only while its on flag is set, so the
 * value shows only once on has been set.
 */
using UnityEngine;
using System.Globalization;


public class Set : MonoBehaviour 
{
					
					public float x3 = 12.5F;
    public float x4 = 21;
    public string textFieldString = string.Empty ;          
		

		
		// Update is called once per frame
		public virtual void Update () 
		{
						// Both lookups run every frame, so the tagged button and camera must exist
						// whenever this component is active.
						GUITexture shotButton = GameObject.FindGameObjectWithTag("ShotGui").guiTexture;
						Camera mainCamera = GameObject.FindGameObjectWithTag("MainCamera").camera;
			
						
						if(Input.touchCount>0)
				{
						UnityEngine.Touch touch = Input.touches[0];
						if (touch.phase == TouchPhase.Began)
						{		
						if  (shotButton.HitTest (touch.position))
						{
						Ray ray = mainCamera.ViewportPointToRay (new Vector3 (0.5F, 0.5F, 0));
					RaycastHit hit = new RaycastHit ();	
															
						if(Physics.Raycast(ray,out hit) && hit.transform.gameObject.tag == "Object")
						{
						       // "." is the decimal point on any device; an empty string, a lone
						       // "." or more than one "." sets nothing, and the input is kept either
						       // way.
						       float scale;
						       if (!float.TryParse(textFieldString, NumberStyles.Float, CultureInfo.InvariantCulture, out scale)) return;
							Select_material selectMaterial = (Select_material)hit.transform.GetComponent("Select_material");
							selectMaterial.Scale = scale;	
						}
						}
						}

				}
					
		}
			public virtual void  OnGUI ()
		{
			GUI.skin = Resources.Load("GUISkin") as GUISkin;						
			// Keys sit in three columns at x = height/2.3, /1.85 and /1.55, and four rows at y =
			// width/34, /11, /6.5 and /4.5. On a 1280×720 screen that gives x of 313, 389 and 465,
			// y of 38, 116, 197 and 284, and keys of 57.6×61. Key "1" uses the fixed values 12.5
			// and 21 rather than x3 and x4.
			if (GUI.Button (new Rect (Screen.height/2.3F,Screen.width/34, Screen.height/12.5F, Screen.width/21), "1")) textFieldString += "1";
			if (GUI.Button (new Rect (Screen.height/1.85F,Screen.width/34,Screen.height/x3,Screen.width/x4), "2")) textFieldString += "2";		
			if (GUI.Button (new Rect (Screen.height/1.55F,Screen.width/34, Screen.height/x3, Screen.width/x4), "3")) textFieldString += "3";		
			if (GUI.Button (new Rect (Screen.height/2.3F,Screen.width/11, Screen.height/x3, Screen.width/x4), "4")) textFieldString += "4";		
			if (GUI.Button (new Rect (Screen.height/1.85F,Screen.width/11, Screen.height/x3, Screen.width/x4), "5")) textFieldString += "5";		
			if (GUI.Button (new Rect (Screen.height/1.55F,Screen.width/11, Screen.height/x3, Screen.width/x4), "6")) textFieldString += "6";		
			if (GUI.Button (new Rect (Screen.height/2.3F,Screen.width/6.5F, Screen.height/x3, Screen.width/x4), "7")) textFieldString += "7";		
			if (GUI.Button (new Rect (Screen.height/1.85F,Screen.width/6.5F, Screen.height/x3, Screen.width/x4), "8")) textFieldString += "8";		
			if (GUI.Button (new Rect (Screen.height/1.55F,Screen.width/6.5F, Screen.height/x3, Screen.width/x4), "9")) textFieldString += "9";		
			if (GUI.Button (new Rect (Screen.height/2.3F,Screen.width/4.5F, Screen.height/x3, Screen.width/x4), ".")) textFieldString += ".";		
			if (GUI.Button (new Rect (Screen.height/1.85F,Screen.width/4.5F, Screen.height/x3, Screen.width/x4), "0")) textFieldString += "0";		
			// The length check stops Del from trimming an empty string. The button is still drawn,
			// because GUI.Button is evaluated before the check.
			if (GUI.Button (new Rect (Screen.height/1.55F,Screen.width/4.5F, Screen.height/x3, Screen.width/x4), "Del") && textFieldString.Length > 0) textFieldString = textFieldString.Substring(0, textFieldString.Length-1); 
			// The text field can also be typed into directly, so any text, not only keypad digits,
			// may reach the parse in Update.
			textFieldString = GUI.TextField (new Rect (Screen.height/25, Screen.height/5, Screen.height/8, Screen.height/12), textFieldString);		
		}
		
}
