/*
 * On a tap that begins on knopka, casts a ray through the centre of the main camera's view and, if
 * it hits an object tagged "Object", sets look_me on its transform_obj component and plays the
 * Player's audio.
 */
using UnityEngine;

[System.Serializable]
public class Look_me : MonoBehaviour
{

	public GUITexture knopka;
		
	void Start(){
    }

	void Update () {
		Camera c = GameObject.FindGameObjectWithTag ("MainCamera").camera;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
		
		if (Input.touchCount > 0) {
			UnityEngine.Touch touch = Input.touches [0];
				if (touch.phase == TouchPhase.Began && knopka.HitTest (touch.position)) {
				Ray r = c.ViewportPointToRay (new Vector3 (0.5F, 0.5F, 0));
				RaycastHit hit;
				if (Physics.Raycast (r, out hit)) {
					if (hit.transform.gameObject.tag == "Object") {
						transform_obj target = (transform_obj)hit.transform.GetComponent ("transform_obj");
						target.look_me = true;
                        player.audio.Play ();
					}
				}
			}
			
		}
}
}
