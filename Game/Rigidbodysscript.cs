/*
 * Lets a first-finger press on pickButton toggle the on flag of the Rigidbody_Obj component on the
 * Object-tagged object at the centre of the screen. The ray goes from the MainCamera-tagged camera
 * through viewport point (0.5, 0.5). The player's audio plays only when the flag is switched on,
 * not when it is switched off.
 */
using UnityEngine;

public class Rigidbodysscript : MonoBehaviour
{
  public GUITexture pickButton;

  void  Start  (){}

  void  Update  (){
    Camera cam = GameObject.FindGameObjectWithTag("MainCamera").camera;
    GameObject playerGO = GameObject.FindGameObjectWithTag("Player") ;
    if (Input.touchCount > 0) {
      UnityEngine.Touch touch = Input.touches[0];
      if (touch.phase == TouchPhase.Began && pickButton.HitTest(touch.position))
      {
        Ray ray = cam.ViewportPointToRay(new Vector3(0.5f,0.5f,0));
        RaycastHit hit = new RaycastHit();
        // A miss, or a hit on an object with another tag, changes nothing.
        if (Physics.Raycast(ray, out hit))
        {
          if(hit.transform.gameObject.tag == "Object")
          {
            Rigidbody_Obj rigidbodyObj = hit.transform.gameObject.GetComponent("Rigidbody_Obj") as Rigidbody_Obj;
            if (rigidbodyObj.on == false)
            {
              rigidbodyObj.on = true;
              playerGO.audio.Play();
            }
            else if (rigidbodyObj.on)
            {
              rigidbodyObj.on = false;
            }
          }
        }
      }
    }
  }
}
