/*
 * OnGUI builds the x and y strings from typing and key presses, and Min and Max pick which one the
 * keys extend. Update parses both into minSize and maxSize of the tagged object at the centre of
 * the view. The strings and the flags xx, yy and zz are the only state the two methods share, and
 * sizes are written only when a touch begins on knopka.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// Same keypad again, this time for particle size. Text in x (the Min field) goes to minSize and
/// text in y (Max) goes to maxSize.
/// </summary>
[System.Serializable] public class Size : UnityEngine.MonoBehaviour {
		/// <summary>
		/// The values are held as text, so the keypad can build a value such as "0.1" one character
		/// at a time; they are parsed only on a tap.
		/// </summary>
		public string x = "0.1";
		public string y = "0.1";
		/// <summary>
		/// This third string is edited only while zz is true, and this class does not read it.
		/// </summary>
		public string z = "";
		
		/// <summary>
		/// After a press of Min or Max, exactly one of xx and yy is true, since each press sets one
		/// and clears the other.
		/// </summary>
		public bool xx = true;
		public bool yy;
		public bool zz;
		
		/// <summary>
		/// These are the size divisors for the keys after "1"; at 800x480 the defaults give 38.4
		/// wide by about 38.1 tall.
		/// </summary>
		public float x3 = 12.5f;
		public float x4 = 21;
		
		public GUITexture knopka;
		
		public virtual void OnGUI ()
	{
		GUI.skin = (GUISkin)Resources.Load("GUISkin");
		// This is truncating int division: at height 480, Screen.height / 25 is 19, while
		// Screen.height / 3.3f for the Max field is about 145.5 because the float operand keeps
		// the fraction.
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
		
		// Key "1" uses the literals 12.5f and 21 instead of x3 and x4, so its size changes only if
		// these literals are edited.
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
            	
            	// Each selected, non-empty string loses its last character, and empty ones are
            	// skipped.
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
	// The camera is looked up by the MainCamera tag on every frame.
	Camera camera=GameObject.FindGameObjectWithTag("MainCamera").camera;
if (Input.touchCount > 0)
{
	UnityEngine.Touch touch=Input.touches[0];
	// A touch is Began only in its first frame, so a tap applies the sizes once.
	if (touch.phase==TouchPhase.Began)
		{
		// Nothing happens unless that first touch lands on knopka's screen rectangle.
		if (knopka.HitTest(touch.position))
		{
	   		    RaycastHit hit=new RaycastHit();
			    // The object changed is the one under the screen centre, not the one under the
			    // finger, and Physics.Raycast needs a collider on it.
			    Ray ray=camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
                
    			    if (Physics.Raycast(ray,out hit))
                {
if (hit.transform.gameObject.tag == "ParticleSys")
{
    // "." is the decimal point on any device; empty or malformed text leaves both sizes unchanged.
    float minSize, maxSize;
    // For example, x "0.1" and y ".25" give minSize 0.1 and maxSize 0.25.
    if (!float.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out minSize) ||
        !float.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out maxSize)) return;
                hit.transform.particleEmitter.maxSize = maxSize;
                hit.transform.particleEmitter.minSize = minSize;
    }
     }
		}}
}
		}
}
