/*
 * Two text values are edited in OnGUI, by typing or by a keypad whose target Min and Max choose.
 * Update applies them to minEnergy and maxEnergy of the emitter under the screen centre. OnGUI and
 * Update share only the strings and the flags xx, yy and zz, and nothing is applied until a touch
 * begins on knopka.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// Same keypad as Emission, but it edits energy, the particle lifetime. Text in x (the Min field)
/// goes to minEnergy and text in y (Max) goes to maxEnergy.
/// </summary>
[System.Serializable] public class Energy : UnityEngine.MonoBehaviour {
		/// <summary>
		/// The defaults are parsed only in Update, so the emitter keeps its own energies until the
		/// first tap on knopka, which then sets both to 3.
		/// </summary>
		public string x = "3";
		public string y = "3";
		/// <summary>
		/// z takes keypad input only while zz is true, and Min and Max do not change zz; this class
		/// does not read z.
		/// </summary>
		public string z = "";
		
		public bool xx = true;
		public bool yy;
		public bool zz;
		
		/// <summary>
		/// Keys other than "1" are Screen.height / x3 wide and Screen.width / x4 tall, so at
		/// 1920x1080 they are 86.4 by about 91.4 pixels.
		/// </summary>
		public float x3 = 12.5f;
		public float x4 = 21;
		
		public GUITexture knopka;
		
		public virtual void OnGUI ()
	{
		GUI.skin = (GUISkin)Resources.Load("GUISkin");
		// This is int division: at height 1080, Screen.height / 25 is 43 (43.2 truncated) and
		// Screen.height / 5 is 216.
		x = GUI.TextField(new Rect(Screen.height / 25,Screen.height / 5, Screen.height / 8, Screen.height / 12), x);
        	if(GUI.Button(new Rect(Screen.height / 6,Screen.height / 5, Screen.height / 7, Screen.height / 12), "Min"))
            	{
				    xx = true;
				    yy = false;
			}
			
		y = GUI.TextField(new Rect(Screen.height / 25,Screen.height / 3.3f, Screen.height / 8, Screen.height / 12),y);
        	if(GUI.Button(new Rect(Screen.height / 6,Screen.height / 3.3f, Screen.height / 7, Screen.height / 12), "Max"))
            	{
				    xx = false;
				    yy = true;
			}
		
		// Each key appends to every string whose flag is set; columns sit at Screen.height / 2.3,
		// 1.85 and 1.55, and rows at Screen.width / 34, 11, 6.5 and 4.5.
		if(GUI.Button(new Rect(Screen.height / 2.3f,Screen.width / 34, Screen.height / 12.5f, Screen.width / 21), "1"))
            	{
            		if (xx)
            			x = x + "1";
            		if (yy)
            			y = y + "1";
            		if (zz)
            			z = z + "1";
            	}
            	
            	if(GUI.Button(new Rect(Screen.height / 1.85f,Screen.width / 34, Screen.height / x3, Screen.width / x4), "2"))
            	{
            		if (xx)
            			x = x + "2";
            		if (yy)
            			y = y + "2";
            		if (zz)
            			z = z + "2";
            	}
            	
            	if(GUI.Button(new Rect(Screen.height / 1.55f,Screen.width / 34, Screen.height / x3, Screen.width / x4), "3"))
            	{
            		if (xx)
            			x = x + "3";
            		if (yy)
            			y = y + "3";
            		if (zz)
            			z = z + "3";
            	}
            	
            	if(GUI.Button(new Rect(Screen.height / 2.3f,Screen.width / 11, Screen.height / x3, Screen.width / x4), "4"))
            	{
            		if (xx)
            			x = x + "4";
            		if (yy)
            			y = y + "4";
            		if (zz)
            			z = z + "4";
            	}
            	
            	if(GUI.Button(new Rect(Screen.height / 1.85f,Screen.width / 11, Screen.height / x3, Screen.width / x4), "5"))
            	{
            		if (xx)
            			x = x + "5";
            		if (yy)
            			y = y + "5";
            		if (zz)
            			z = z + "5";
            	}
            	
            	if(GUI.Button(new Rect(Screen.height / 1.55f,Screen.width / 11, Screen.height / x3, Screen.width / x4), "6"))
            	{
            		if (xx)
            			x = x + "6";
            		if (yy)
            			y = y + "6";
            		if (zz)
            			z = z + "6";
            	}
            	
            	if(GUI.Button(new Rect(Screen.height / 2.3f,Screen.width / 6.5f, Screen.height / x3, Screen.width / x4), "7"))
            	{
            		if (xx)
            			x = x + "7";
            		if (yy)
            			y = y + "7";
            		if (zz)
            			z = z + "7";
            	}
            	
            	if(GUI.Button(new Rect(Screen.height / 1.85f,Screen.width / 6.5f, Screen.height / x3, Screen.width / x4), "8"))
            	{
            		if (xx)
            			x = x + "8";
            		if (yy)
            			y = y + "8";
            		if (zz)
            			z = z + "8";
            	}
            	
            	if(GUI.Button(new Rect(Screen.height / 1.55f,Screen.width / 6.5f, Screen.height / x3, Screen.width / x4), "9"))
            	{
            		if (xx)
            			x = x + "9";
            		if (yy)
            			y = y + "9";
            		if (zz)
            			z = z + "9";
            	}
            	
            	if(GUI.Button(new Rect(Screen.height / 2.3f,Screen.width / 4.5f, Screen.height / x3, Screen.width / x4), "."))
            	{
            		if (xx)
            			x = x + ".";
            		if (yy)
            			y = y + ".";
            		if (zz)
            			z = z + ".";
            	}
            	
            	if(GUI.Button(new Rect(Screen.height / 1.85f,Screen.width / 4.5f, Screen.height / x3, Screen.width / x4), "0"))
            	{
            		if (xx)
            			x = x + "0";
            		if (yy)
            			y = y + "0";
            		if (zz)
            			z = z + "0";
            	}
            	
            	// Del removes the last character of each selected string and skips empty ones, so
            	// Substring never gets a negative length.
            	if(GUI.Button(new Rect(Screen.height / 1.55f,Screen.width / 4.5f, Screen.height / x3, Screen.width / x4), "Del"))
            	{
            		if (xx && x.Length > 0)
            			x = x.Substring(0,x.Length-1);
            		if (yy && y.Length > 0)
            			y = y.Substring(0,y.Length-1);
            		if (zz && z.Length > 0)
            			z = z.Substring(0,z.Length-1);
            	}
		
	}
	
	public virtual void Update ()
{
	// The camera is found by tag on every frame, before the touch checks.
	Camera camera=GameObject.FindGameObjectWithTag("MainCamera").camera;
if (Input.touchCount > 0)
{
	UnityEngine.Touch touch=Input.touches[0];
	// A touch is in the Began phase only once, so one tap applies the values once.
	if (touch.phase==TouchPhase.Began)
		{
		if (knopka.HitTest(touch.position))
		{
	   		    RaycastHit hit=new RaycastHit();
			    // Viewport point (0.5, 0.5) is the screen centre: the touch only has to land on
			    // knopka, and the object hit in the middle of the view is the one changed.
			    Ray ray=camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
                
    			    if (Physics.Raycast(ray,out hit))
                {
if (hit.transform.gameObject.tag == "ParticleSys")
{
    // "." is the decimal point on any device. On an empty or malformed string neither energy
    // value is written.
    float minEnergy, maxEnergy;
    // For example, x "3" and y "4.5" give minEnergy 3 and maxEnergy 4.5; NumberStyles.Float also
    // accepts a sign or an exponent, but the keypad produces neither.
    if (!float.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out minEnergy) ||
        !float.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out maxEnergy)) return;
                hit.transform.particleEmitter.maxEnergy = maxEnergy;
                hit.transform.particleEmitter.minEnergy = minEnergy;
    }
     }
		}}
}
		}
}
