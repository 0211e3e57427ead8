/*
 * Lets the player type a file name into an on-screen text field and, while not in a car, tap a
 * button to attach an Audio_Obj to the object at the screen centre, which then loads and plays
 * that file. OnGUI keeps textFieldString current every GUI pass, and Update hands it to the new
 * component.
 */
using UnityEngine;

[System.Serializable]
public class Audioo : MonoBehaviour {
    
    public GUITexture touchButton;
    public string textFieldString = "";
    
    public virtual void Start ()  {
    }
    
    public virtual void Update ()  {
        // Touches are ignored entirely while the static Setincar.incar flag is set.
        if (!Setincar.incar)
            {
                Camera mainCamera = GameObject.FindGameObjectWithTag("MainCamera").camera;
                GameObject player = GameObject.FindGameObjectWithTag("Player");
                if (Input.touchCount > 0)
                    {
                        var touch = Input.touches[0];
                        // Only the first touch counts, only in the frame it begins, and only if it
                        // lands on touchButton.
                        if ((touch.phase == TouchPhase.Began) && touchButton.HitTest(touch.position))
                            {
                                // Viewport point (0.5, 0.5) is the screen centre, so the ray picks
                                // whatever lies under the middle of the view.
                                Ray ray = mainCamera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
                                var hit = new RaycastHit();
                                if (Physics.Raycast(ray, out hit))
                                    {
                                        if (hit.transform.gameObject.tag == "Object")
                                            {
                                                // Each qualifying tap adds another Audio_Obj to the
                                                // hit object.
                                                Audio_Obj audioObj = (Audio_Obj)hit.transform.gameObject.AddComponent("Audio_Obj");
                                                // This is set on the component just added, before its
                                                // Start runs, and Start reads the name.
                                                audioObj.textFieldString1 = textFieldString;
                                                player.audio.Play();
                                            }
                                    }
                            }
                    }
            }
    }
    
    public virtual void OnGUI ()  {
        GUI.skin = (GUISkin)Resources.Load("GUISkin");
        // Rect values use integer division of Screen.height; for a height of 1000 the field sits
        // at x 40, y 200, with width 125 and height 83.
        textFieldString = GUI.TextField(new Rect(Screen.height / 25, Screen.height / 5, Screen.height / 8, Screen.height / 12), textFieldString);
    }
}
