/*
 * Passes a typed string to the object at the main camera's screen centre. OnGUI keeps the text
 * field's contents in textFieldString. When the first touch begins on knopka, Update raycasts and,
 * for a hit tagged "Object", sets on and url on its Select_material.
 */
using System;
using UnityEngine;

[Serializable]
public class Import_Material : MonoBehaviour
{
    public GUITexture knopka;
    public string textFieldString = string.Empty;
    private GameObject heldObject = null;
    public void Start()
    {
    }

    public void Update()
    {
        Camera camera = GameObject.FindGameObjectWithTag("MainCamera").camera;
        if (Input.touchCount > 0)
        {
            UnityEngine.Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Began && knopka.HitTest(touch.position))
            {
                Ray ray = camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit) && hit.transform.gameObject.tag == "Object")
                {
                    heldObject = hit.transform.gameObject;
                    Select_material selectMaterial = (Select_material)heldObject.GetComponent("Select_material");
                    selectMaterial.on = true;
                    // Only url is set and names keeps its value, whereas list pickers such as
                    // Brick set url to null.
                    selectMaterial.url = textFieldString;
                }
            }
        }
    }

    public void OnGUI()
    {
        GUI.skin = (GUISkin)Resources.Load("GUISkin");
        textFieldString = GUI.TextField(new Rect(Screen.height / 25, Screen.height / 5, Screen.height / 8, Screen.height / 12), textFieldString);
    }
}
