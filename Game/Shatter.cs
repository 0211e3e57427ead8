/*
 * While ters is true, a touch beginning on the ShotGui texture casts a ray through the main
 * camera's view centre, and an Object-tagged hit receives shattering components; Daer and Daers
 * set ters on and off.
 */
using UnityEngine;

public class Shatter : MonoBehaviour {
	
	public bool ters = false;
	
	void Daer()
	{
	ters=true;
	}
	void Daers()
	{
	ters=false;
	}
	 
	// Update is called once per frame
	void Update () {
		if(ters==true){
	GUITexture shotGui = GameObject.FindGameObjectWithTag("ShotGui").guiTexture;
    Camera cam = GameObject.FindGameObjectWithTag("MainCamera").camera; 
    if (Input.touchCount > 0)
    {
    UnityEngine.Touch touch = Input.touches[0];
    if (touch.phase == TouchPhase.Began) 
    { 
    if (shotGui.HitTest(touch.position))
    { 
     // Viewport point (0.5, 0.5) is the screen centre, independent of resolution.
     Ray ray = cam.ViewportPointToRay(new Vector3(0.5f,0.5f,0));
     RaycastHit hit;
     
    if (Physics.Raycast(ray, out hit))
    {
    if(hit.transform.gameObject.tag == "Object"){
        hit.transform.gameObject.AddComponent<ShatterOnCollision>();
        hit.transform.gameObject.AddComponent<WorldUvMapper>();
        hit.transform.gameObject.AddComponent<ShatterTool>();
        }
     }
    }
    }
   }	
}
}
}
