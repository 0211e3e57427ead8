/*
 * Sets the local scale of a tapped object from three text fields. OnGUI draws fields x, y and z
 * with X, Y and Z buttons that pick which one the keypad's digits, '.' and Del change. Each frame,
 * Update looks up the GUITexture tagged "ShotGui" and the main camera. When a touch begins on that
 * button, it casts a ray through the centre of the view. If that ray hits an object tagged
 * "Object", it parses the three strings as floats and writes them as that object's localScale.
 */
using UnityEngine;
using System.Globalization;

[System.Serializable]
public class SetScale_object : MonoBehaviour
{

	/// <summary>
	/// Defaults of "1" parse to 1, so a tap with no edits sets the scale to (1, 1, 1).
	/// </summary>
	public string x = "1";
	public string y = "1";
	public string z = "1";
	/// <summary>
	/// Each of the X, Y and Z buttons sets one of these flags and clears the other two, so each key
	/// edits one field.
	/// </summary>
	public bool xx = true;
	public bool yy = false;
	public bool zz = false;
	public float x3 = 12.5f;
	public float x4 = 21;
	
	void  OnGUI (){
		GUI.skin = (GUISkin)Resources.Load("GUISkin");
		x = GUI.TextField (new Rect (Screen.height/25, Screen.height/5, Screen.height/8, Screen.height/12), x);
		if (GUI.Button (new Rect (Screen.height/6, Screen.height/5, Screen.height/12, Screen.height/12), "X")) {
			xx = true;
			yy = false;
			zz = false;
		}
		y = GUI.TextField (new Rect (Screen.height/25, Screen.height/3.3f, Screen.height/8, Screen.height/12), y);
		if (GUI.Button (new Rect (Screen.height/6, Screen.height/3.3f, Screen.height/12, Screen.height/12), "Y")) {
			xx = false;
			yy = true;
			zz = false;
		}
		z = GUI.TextField (new Rect (Screen.height/25, Screen.height/2.5f, Screen.height/8, Screen.height/12), z);
		if (GUI.Button (new Rect (Screen.height/6, Screen.height/2.5f, Screen.height/12, Screen.height/12), "Z")) {
			xx = false;
			yy = false;
			zz = true;
		}
		// Key 1 is sized with 12.5f and 21 written out; every other key divides by x3 and x4.
		if (GUI.Button (new Rect (Screen.height/2.3f, (Screen.width/34), Screen.height/12.5f, Screen.width/21), "1")) {
			if (xx == true) x +="1";
			if (yy == true) y +="1";
			if (zz == true) z +="1";
		}
		if (GUI.Button (new Rect (Screen.height/1.85f, (Screen.width/34), Screen.height/x3, Screen.width/x4), "2")) {
			if (xx == true) x +="2";
			if (yy == true) y +="2";
			if (zz == true) z +="2";
		}
		if (GUI.Button (new Rect (Screen.height/1.55f, (Screen.width/34), Screen.height/(x3), Screen.width/(x4)), "3")) {
			if (xx == true) x +="3";
			if (yy == true) y +="3";
			if (zz == true) z +="3";
		}
		if (GUI.Button (new Rect (Screen.height/2.3f, (Screen.width/11), Screen.height/(x3), Screen.width/(x4)), "4")) {
			if (xx == true) x +="4";
			if (yy == true) y +="4";
			if (zz == true) z +="4";
		}
		if (GUI.Button (new Rect (Screen.height/1.85f, (Screen.width/11), Screen.height/(x3), Screen.width/(x4)), "5")) {
			if (xx == true) x +="5";
			if (yy == true) y +="5";
			if (zz == true) z +="5";
		}
		if (GUI.Button (new Rect (Screen.height/1.55f, (Screen.width/11), Screen.height/(x3), Screen.width/(x4)), "6")) {
			if (xx == true) x +="6";
			if (yy == true) y +="6";
			if (zz == true) z +="6";
		}
		if (GUI.Button (new Rect (Screen.height/2.3f, (Screen.width/6.5f), Screen.height/(x3), Screen.width/(x4)), "7")) {
			if (xx == true) x +="7";
			if (yy == true) y +="7";
			if (zz == true) z +="7";
		}
		if (GUI.Button (new Rect (Screen.height/1.85f, (Screen.width/6.5f), Screen.height/(x3), Screen.width/(x4)), "8")) {
			if (xx == true) x +="8";
			if (yy == true) y +="8";
			if (zz == true) z +="8";
		}
		if (GUI.Button (new Rect (Screen.height/1.55f, (Screen.width/6.5f), Screen.height/(x3), Screen.width/(x4)), "9")) {
			if (xx == true) x +="9";
			if (yy == true) y +="9";
			if (zz == true) z +="9";
		}
		if (GUI.Button (new Rect (Screen.height/2.3f, (Screen.width/4.5f), Screen.height/(x3), Screen.width/(x4)), ".")) {
			if (xx == true) x +=".";
			if (yy == true) y +=".";
			if (zz == true) z +=".";
		}
		if (GUI.Button (new Rect (Screen.height/1.85f, (Screen.width/4.5f), Screen.height/(x3), Screen.width/(x4)), "0")) {
			if (xx == true) x +="0";
			if (yy == true) y +="0";
			if (zz == true) z +="0";
		}
		if (GUI.Button (new Rect (Screen.height/1.55f, (Screen.width/4.5f), Screen.height/(x3), Screen.width/(x4)), "Del")) {
			// The Length check keeps Substring(0, -1) from running on an empty field, where it
			// would throw.
			if (xx == true && x.Length > 0) x = x.Substring (0, x.Length - 1);
			if (yy == true && y.Length > 0) y = y.Substring (0, y.Length - 1);
			if (zz == true && z.Length > 0) z = z.Substring (0, z.Length - 1);
		}
	}
	
	void Update () {
		// The tap target is found by tag on every frame rather than held in a field, as knopka is
		// in the other scripts.
		GUITexture shotButton = GameObject.FindGameObjectWithTag("ShotGui").guiTexture;
		
		Camera cam = GameObject.FindGameObjectWithTag ("MainCamera").camera;
		if (Input.touchCount > 0) {
			UnityEngine.Touch touch = Input.touches [0];
			// Only the first touch counts, and only in its Began phase, so holding a finger on the
			// button triggers once.
			if (touch.phase == TouchPhase.Began && shotButton.HitTest (touch.position)) {
				Ray r = cam.ViewportPointToRay (new Vector3 (0.5F, 0.5F, 0));
				RaycastHit hit;
				if (Physics.Raycast (r, out hit)) {
					if (hit.transform.gameObject.tag == "Object") {
						// The keypad's "." is the decimal point, so "1.5" is a scale on any
						// device. Text such as "." or "" leaves the scale unchanged.
						float scaleX, scaleY, scaleZ;
						// For example, x "2", y "0.5", z "1" gives a scale of (2, 0.5, 1); "1.5."
						// has two points and fails, while "0" parses and gives that axis a scale
						// of zero.
						if (!float.TryParse (x, NumberStyles.Float, CultureInfo.InvariantCulture, out scaleX) ||
						    !float.TryParse (y, NumberStyles.Float, CultureInfo.InvariantCulture, out scaleY) ||
						    !float.TryParse (z, NumberStyles.Float, CultureInfo.InvariantCulture, out scaleZ)) return;
						// localScale returns a Vector3 struct, so its parts can't be set on the
						// property directly; the copy is changed and then assigned back.
						Vector3 scale = hit.transform.localScale;
						scale.x = scaleX;
						scale.y = scaleY;
						scale.z = scaleZ;
						hit.transform.localScale = scale;
					}
				}
			}
		}
	}
}
