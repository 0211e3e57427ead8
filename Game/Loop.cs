/*
 * When a touch begins on knopka, casts a ray through the centre of the main camera's view. If it
 * hits an object tagged "Object", sets loops on that object's Audio_Obj and plays the Player
 * object's audio.
 */
using UnityEngine;

[System.Serializable]
public class Loop : MonoBehaviour
{
	public	GUITexture knopka;
	private	GameObject	heldObject;
	
	void Start () {
	
	}

	void Update () {
	
	
	Camera camera = GameObject.FindGameObjectWithTag("MainCamera").camera;
	GameObject Player = GameObject.FindGameObjectWithTag("Player");

	
 	if (Input.touchCount > 0)
 {
 UnityEngine.Touch touch = Input.touches[0];
 if(touch.phase == TouchPhase.Began)
 {
 if(knopka.HitTest(touch.position))
 {
 Ray ray = camera.ViewportPointToRay(new Vector3(0.5f,0.5f,0));
 RaycastHit hit;
 if(Physics.Raycast(ray, out hit)){
 if(hit.transform.gameObject.tag == "Object"){
 heldObject = hit.transform.gameObject;
 Audio_Obj audioObj = (Audio_Obj)heldObject.GetComponent("Audio_Obj");
 audioObj.loops=true;
 Player.audio.Play();
 
 }
 }
 }
}
}
} 
}
