using System;
using UnityEngine;

/// <summary>
/// Lists the Image textures by name, then applies the selected name to the object at screen centre.
/// </summary>
[Serializable]
public class Concrete : MonoBehaviour
{
    public GUITexture knopka;
    public Texture[] Image;
    public string textFieldString = string.Empty;
    public float x;
    public float x2;
    public float x3 = 12.5f;
    public float x4 = 21;
    private GameObject heldObject = null;
    private Vector2 cubePosition = Vector2.zero;
    private int one = 9;
    public void Start()
    {
        // A height of exactly 480 keeps the default of 9.
        if (Screen.height > 480) one = 16;
        else if (Screen.height < 480) one = 9;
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
                    // An empty name is passed on as-is if nothing was picked from the list.
                    selectMaterial.names = textFieldString;
                    selectMaterial.url = null;
                }
            }
        }
    }

    public void OnGUI()
    {
        GUI.skin = (GUISkin)Resources.Load("GUISkin");
        // Rows are 50 high, or as tall as a button on a taller screen, so buttons never overlap;
        // the content height matches the rows.
        cubePosition = GUI.BeginScrollView(new Rect(Screen.width / 60, Screen.height / 7, Screen.width / 4, Screen.height / 4), cubePosition, new Rect(0, 0, 50, Image.Length * Mathf.Max(50, Screen.height / one)));
        for (int i = 0; i < Image.Length; i++)
        {
            Texture img = Image[i];
            // Height is Screen.height / one. For example, at 800 px with one = 16 it gives 50,
            // which fills a row exactly; at 1080 px it gives 67, and the row grows to match.
            if (GUI.Button(new Rect(0, Mathf.Max(50, Screen.height / one) * i, Screen.width / 5, Screen.height / one), img.name))
            {
                textFieldString = img.name;
            }
        }
        GUI.EndScrollView();
    }
}
