/*
 * Sets a colour on whatever object the main camera's centre points at. OnGUI draws three sliders
 * whose values live in Red, Green and Blue between frames. When the first touch begins on knopka,
 * Update casts a ray through the screen centre. If it strikes a collider tagged "Object", Update
 * copies the three values into that object's Select_material as xx, yy and zz and sets its on
 * flag.
 */
using System;
using UnityEngine;

[Serializable]
public class Colors : MonoBehaviour
{
    public GUITexture knopka;
    public float Red;
    public float Green;
    public float Blue;
    public float x;
    public float x2 = 5.5f;
    public float x3 = 2;
    public float x4 = 21;
    public float x5;
    private Transform held = null;
    public void Start()
    {
    }

    public void Update()
    {
        Camera camera = GameObject.FindGameObjectWithTag("MainCamera").camera;
        if (Input.touchCount > 0)
        {
            UnityEngine.Touch touch = Input.touches[0];
            // Only the first touch counts, and only in its Began phase, so holding a finger on the
            // button does not repeat the change.
            if (touch.phase == TouchPhase.Began && knopka.HitTest(touch.position))
            {
                Ray ray = camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
                RaycastHit hit;
                // The && short-circuits, so hit is read only when the ray struck something, and
                // objects with any other tag are ignored.
                if (Physics.Raycast(ray, out hit) && hit.transform.gameObject.tag == "Object")
                {
                    held = hit.transform;
                    Select_material selectMaterial = (Select_material)hit.transform.GetComponent("Select_material");
                    selectMaterial.on = true;
                    selectMaterial.xx = Red;
                    selectMaterial.yy = Green;
                    selectMaterial.zz = Blue;
                }
            }
        }
    }

    public void OnGUI()
    {
        GUI.skin = (GUISkin)Resources.Load("GUISkin");
        GUI.Label(new Rect(Screen.height / 27, Screen.width / 8, Screen.height / x3, Screen.width / x4), "Red");
        GUI.Label(new Rect(Screen.height / 27, Screen.width / 5.5f, Screen.height / x3, Screen.width / x4), "Green");
        GUI.Label(new Rect(Screen.height / 27, Screen.width / 4.2f, Screen.height / x3, Screen.width / x4), "Blue");
        // Each slider runs from 0 to 1. Positions scale with the screen: at 1920 px wide, the Red
        // label's top is 1920 / 8 = 240 and this slider's top is 1920 / 7.5 = 256.
        Red = GUI.HorizontalSlider(new Rect(Screen.height / x, Screen.width / 7.5f, Screen.height / x3, Screen.width / x4), Red, 0, 1);
        Green = GUI.HorizontalSlider(new Rect(Screen.height / x, Screen.width / 5.2f, Screen.height / x3, Screen.width / x4), Green, 0, 1);
        Blue = GUI.HorizontalSlider(new Rect(Screen.height / x, Screen.width / 4, Screen.height / x3, Screen.width / x4), Blue, 0, 1);
    }
}
