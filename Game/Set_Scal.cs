/*
 * Sets Select_material.Scale on the object under the screen centre from a number built on an
 * on-screen keypad. Digits, "." and Del edit textFieldString in OnGUI, and a touch that begins on
 * the "ShotGui" button triggers the raycast and parse in Update. The string is not cleared after
 * use, so the same value can be applied to several objects.
 */
using UnityEngine;
using System.Globalization;


public class Set_Scal : MonoBehaviour 
{
					
					/// <summary>
					/// x3 and x4 divide the screen height and width into key sizes: on a 1280×720
					/// screen that is 720/12.5 = 57.6 wide and 1280/21 ≈ 61 tall.
					/// </summary>
					public float x3 = 12.5F;
    public float x4 = 21;
    public string textFieldString = string.Empty ;          


				
		// Update is called once per frame
		public virtual void Update () 
		{
						GUITexture shotButton = GameObject.FindGameObjectWithTag("ShotGui").guiTexture;
						Camera mainCamera = GameObject.FindGameObjectWithTag("MainCamera").camera;
			
						
						if(Input.touchCount>0)
				{
						// Only the first touch is read, and only in the frame it begins, so
						// holding a finger on the button applies the value once.
						UnityEngine.Touch touch = Input.touches[0];
						if (touch.phase == TouchPhase.Began)
						{		
						if  (shotButton.HitTest (touch.position))
						{
						Ray ray = mainCamera.ViewportPointToRay (new Vector3 (0.5F, 0.5F, 0));
					RaycastHit hit = new RaycastHit ();	
															
						if(Physics.Raycast(ray,out hit) && hit.transform.gameObject.tag == "Object")
						{
						       // Parsing happens only after a hit on a tagged object; "." is the
						       // decimal point on any device, and an invalid entry sets nothing.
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
			if (GUI.Button (new Rect (Screen.height/1.55F,Screen.width/4.5F, Screen.height/x3, Screen.width/x4), "Del") && textFieldString.Length > 0) textFieldString = textFieldString.Substring(0, textFieldString.Length-1); 			
			// Assigning the return value keeps typed edits. The field's position and size follow
			// screen height only, for example 29, 144 and 90×60 on a screen 720 pixels high.
			textFieldString = GUI.TextField (new Rect (Screen.height/25, Screen.height/5, Screen.height/8, Screen.height/12), textFieldString);				
}
		
}
