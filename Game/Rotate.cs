/*
 * Edits rotation settings as text through an on-screen keypad and applies them to a tapped object.
 * OnGUI draws four text fields, x, y, z and speed, and the X, Y, Z and SPEED buttons choose which
 * one the digit, '.' and Del keys change. Each frame, Update checks for a touch that begins on
 * knopka and casts a ray through the centre of camera1's view. On an object tagged "Object" it
 * parses the four strings as integers, writes them to its transform_obj component and plays the
 * Player's audio. The strings are the only state the two methods share.
 */
using UnityEngine;

[System.Serializable]
public class Rotate : MonoBehaviour
{

	public string x = "";
	public string y = "";
	public string z = "";
	/// <summary>
	/// Keypad target flags: each of the X, Y, Z and SPEED buttons sets one of xx, yy, zz, sp and
	/// clears the other three, so a key press appends to one field only; these defaults start on x.
	/// </summary>
	public bool xx = true;
	public bool yy = false;
	public bool zz = false;
	public bool sp = false;
	public string textFieldString = "";
	/// <summary>
	/// x3 and x4 divide Screen.height and Screen.width to size keys 2 to Del; key 1 uses 12.5f and
	/// 21 written out, which match these defaults only while they are unchanged.
	/// </summary>
	public float x3 = 12.5f;
	public float x4 = 21;
	public string speed = "SPEED";
	public Camera camera1;
	public GUITexture knopka;
	
	void  OnGUI (){
		GUI.skin = (GUISkin)Resources.Load("GUISkin");
		// Screen.height/25 is integer division, so a 1080-pixel-high screen gives 43, not 43.2;
		// the divisors with an f suffix keep the fraction.
		x = GUI.TextField (new Rect (Screen.height/25, Screen.height/5, Screen.height/8, Screen.height/12), x);
		if (GUI.Button (new Rect (Screen.height/6, Screen.height/5, Screen.height/12, Screen.height/12), "X")) {
			xx = true;
			yy = false;
			zz = false;
			sp = false;
		}
		y = GUI.TextField (new Rect (Screen.height/25, Screen.height/3.3f, Screen.height/8, Screen.height/12), y);
		if (GUI.Button (new Rect (Screen.height/6, Screen.height/3.3f, Screen.height/12, Screen.height/12), "Y")) {
			xx = false;
			yy = true;
			zz = false;
			sp = false;
		}
		z = GUI.TextField (new Rect (Screen.height/25, Screen.height/2.5f, Screen.height/8, Screen.height/12), z);
		if (GUI.Button (new Rect (Screen.height/6, Screen.height/2.5f, Screen.height/12, Screen.height/12), "Z")) {
			xx = false;
			yy = false;
			zz = true;
			sp = false;
		}
		speed = GUI.TextField (new Rect (Screen.height/25, Screen.height/1.98f, Screen.height/8, Screen.height/12), speed);
		if (GUI.Button (new Rect (Screen.height/6, Screen.height/1.98f, Screen.height/12, Screen.height/12), "SPEED")) {
			xx = false;
			yy = false;
			zz = false;
			sp = true;
		}
		// Keys form a three-column grid: x is Screen.height over 2.3, 1.85 or 1.55, and y is
		// Screen.width over 34, 11, 6.5 or 4.5, so a 1920-wide screen puts the top row at 56.
		if (GUI.Button (new Rect (Screen.height/2.3f, (Screen.width/34), Screen.height/12.5f, Screen.width/21), "1")) {
			if (xx == true) x +="1";
			if (yy == true) y +="1";
			if (zz == true) z +="1";
			if (sp == true) speed +="1";
		}
		if (GUI.Button (new Rect (Screen.height/1.85f, (Screen.width/34), Screen.height/(x3), Screen.width/(x4)), "2")) {
			if (xx == true) x +="2";
			if (yy == true) y +="2";
			if (zz == true) z +="2";
			if (sp == true) speed +="2";
		}
		if (GUI.Button (new Rect (Screen.height/1.55f, (Screen.width/34), Screen.height/(x3), Screen.width/(x4)), "3")) {
			if (xx == true) x +="3";
			if (yy == true) y +="3";
			if (zz == true) z +="3";
			if (sp == true) speed +="3";
		}
		if (GUI.Button (new Rect (Screen.height/2.3f, (Screen.width/11), Screen.height/(x3), Screen.width/(x4)), "4")) {
			if (xx == true) x +="4";
			if (yy == true) y +="4";
			if (zz == true) z +="4";
			if (sp == true) speed +="4";
		}
		if (GUI.Button (new Rect (Screen.height/1.85f, (Screen.width/11), Screen.height/(x3), Screen.width/(x4)), "5")) {
			if (xx == true) x +="5";
			if (yy == true) y +="5";
			if (zz == true) z +="5";
			if (sp == true) speed +="5";
		}
		if (GUI.Button (new Rect (Screen.height/1.55f, (Screen.width/11), Screen.height/(x3), Screen.width/(x4)), "6")) {
			if (xx == true) x +="6";
			if (yy == true) y +="6";
			if (zz == true) z +="6";
			if (sp == true) speed +="6";
		}
		if (GUI.Button (new Rect (Screen.height/2.3f, (Screen.width/6.5f), Screen.height/(x3), Screen.width/(x4)), "7")) {
			if (xx == true) x +="7";
			if (yy == true) y +="7";
			if (zz == true) z +="7";
			if (sp == true) speed +="7";
		}
		if (GUI.Button (new Rect (Screen.height/1.85f, (Screen.width/6.5f), Screen.height/(x3), Screen.width/(x4)), "8")) {
			if (xx == true) x +="8";
			if (yy == true) y +="8";
			if (zz == true) z +="8";
			if (sp == true) speed +="8";
		}
		if (GUI.Button (new Rect (Screen.height/1.55f, (Screen.width/6.5f), Screen.height/(x3), Screen.width/(x4)), "9")) {
			if (xx == true) x +="9";
			if (yy == true) y +="9";
			if (zz == true) z +="9";
			if (sp == true) speed +="9";
		}
		if (GUI.Button (new Rect (Screen.height/2.3f, (Screen.width/4.5f), Screen.height/(x3), Screen.width/(x4)), ".")) {
			if (xx == true) x +=".";
			if (yy == true) y +=".";
			if (zz == true) z +=".";
			if (sp == true) speed +=".";
		}
		if (GUI.Button (new Rect (Screen.height/1.85f, (Screen.width/4.5f), Screen.height/(x3), Screen.width/(x4)), "0")) {
			if (xx == true) x +="0";
			if (yy == true) y +="0";
			if (zz == true) z +="0";
			if (sp == true) speed +="0";
		}
		if (GUI.Button (new Rect (Screen.height/1.55f, (Screen.width/4.5f), Screen.height/(x3), Screen.width/(x4)), "Del")) {
			// The Length check skips empty text, where Substring(0, -1) would throw.
			if (xx == true && x.Length > 0) x = x.Substring (0, x.Length - 1);
			if (yy == true && y.Length > 0) y = y.Substring (0, y.Length - 1);
			if (zz == true && z.Length > 0) z = z.Substring (0, z.Length - 1);
			// speed starts as "SPEED", so typing 5 gives "SPEED5", which the parse below rejects;
			// five Del presses clear it first.
			if (sp == true && speed.Length > 0) speed = speed.Substring (0, speed.Length - 1);
		}
	}

	void Update () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (Input.touchCount > 0) {
			UnityEngine.Touch touch = Input.touches [0];
			if (touch.phase == TouchPhase.Began && knopka.HitTest (touch.position)) {
				Ray r = camera1.ViewportPointToRay (new Vector3 (0.5F, 0.5F, 0));
				RaycastHit hit;
				if (Physics.Raycast (r, out hit)) {
					if (hit.transform.gameObject.tag == "Object") {
						// All four values must be whole numbers. If one is empty, the default
						// "SPEED", or has a '.', the tap sets no field of target: the rotation
						// is left unchanged and no sound plays.
						int rotX, rotY, rotZ, rotSpeed;
						// The default integer style accepts a leading sign, so "-90" typed into a
						// text field is taken even though the keypad has no minus key.
						if (!int.TryParse (x, out rotX) || !int.TryParse (y, out rotY) ||
						    !int.TryParse (z, out rotZ) || !int.TryParse (speed, out rotSpeed)) return;
						
						transform_obj target = (transform_obj)hit.transform.GetComponent ("transform_obj");
						target.rotate_on = true;
						target.rotate_x = rotX;
						target.rotate_y = rotY;
						target.rotate_z = rotZ;
						target.rotate_speed = rotSpeed;
                        player.audio.Play ();
					}
				}
			}
		}
	}
}
