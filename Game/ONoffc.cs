using UnityEngine;

public class ONoffc : MonoBehaviour {
	public Shatter qw;
        public GUITexture knopka_fun;
	
			
	
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	    
	
	if (Input.touchCount > 0)
    {
    UnityEngine.Touch touch = Input.touches[0];
    if (touch.phase == TouchPhase.Began) 
    { 
    
    if (knopka_fun.HitTest(touch.position))
    { 
  // Clears qw's flag so Shatter.Update stops adding shatter components on later taps.
  qw.ters=false;
     }
     }
     }
     
	}
}
