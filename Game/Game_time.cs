/*
 * Builds a number on an on-screen keypad and applies it as General_Function's Game_time. In OnGUI
 * the keys append a digit or a point to textFieldString, Del drops the last character, and the
 * text field also accepts direct edits. When the first touch begins on knopka, Update parses the
 * string. On success it stores the value and plays the Player's audio.
 */
using System;
using UnityEngine;
using System.Globalization;

[Serializable]
public class Game_time : MonoBehaviour
{
    public GUITexture knopka;
    public string textFieldString = string.Empty;
    public float x;
    public float x2;
    public float x3 = 12.5f;
    public float x4 = 21;
    public void Start()
    {
    }

    public void Update()
    {
        // All three tag lookups run every frame, before any touch check, so each tagged object
        // must exist in the scene even when nothing is touched.
        GameObject generalFunctionObject = GameObject.FindGameObjectWithTag("General_Function");
        Camera camera = GameObject.FindGameObjectWithTag("MainCamera").camera;
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        General_Function generalFunction = (General_Function)generalFunctionObject.GetComponent("General_Function");
        if (Input.touchCount > 0)
        {
            UnityEngine.Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Began && knopka.HitTest(touch.position))
            {
                // "." is the decimal point on any device. An empty string, a lone "." or a second
                // "." typed on the keypad makes this touch set nothing and play no sound.
                float game_time;
                if (!float.TryParse(textFieldString, NumberStyles.Float, CultureInfo.InvariantCulture, out game_time)) return;
                // For example, pressing 1, 2, . and 5 leaves "12.5", which sets Game_time to 12.5.
                generalFunction.Game_time = game_time;
                // The sound plays only after a successful parse, so it shows that the value was
                // taken.
                player.audio.Play();
            }
        }
    }

    public void OnGUI()
    {
        GUI.skin = (GUISkin)Resources.Load("GUISkin");
        // This key uses 12.5 and 21 directly while the rest use x3 and x4. The defaults match, so
        // all keys share one size unless those fields change. At 1080 px high the columns start
        // near 470, 584 and 697, and each key is about 86 wide.
        if (GUI.Button(new Rect(Screen.height / 2.3f, Screen.width / 34, Screen.height / 12.5f, Screen.width / 21), "1"))
        {
            textFieldString = textFieldString + "1";
        }

        if (GUI.Button(new Rect(Screen.height / 1.85f, Screen.width / 34, Screen.height / x3, Screen.width / x4), "2"))
        {
            textFieldString = textFieldString + "2";
        }

        if (GUI.Button(new Rect(Screen.height / 1.55f, Screen.width / 34, Screen.height / x3, Screen.width / x4), "3"))
        {
            textFieldString = textFieldString + "3";
        }

        if (GUI.Button(new Rect(Screen.height / 2.3f, Screen.width / 11, Screen.height / x3, Screen.width / x4), "4"))
        {
            textFieldString = textFieldString + "4";
        }

        if (GUI.Button(new Rect(Screen.height / 1.85f, Screen.width / 11, Screen.height / x3, Screen.width / x4), "5"))
        {
            textFieldString = textFieldString + "5";
        }

        if (GUI.Button(new Rect(Screen.height / 1.55f, Screen.width / 11, Screen.height / x3, Screen.width / x4), "6"))
        {
            textFieldString = textFieldString + "6";
        }

        if (GUI.Button(new Rect(Screen.height / 2.3f, Screen.width / 6.5f, Screen.height / x3, Screen.width / x4), "7"))
        {
            textFieldString = textFieldString + "7";
        }

        if (GUI.Button(new Rect(Screen.height / 1.85f, Screen.width / 6.5f, Screen.height / x3, Screen.width / x4), "8"))
        {
            textFieldString = textFieldString + "8";
        }

        if (GUI.Button(new Rect(Screen.height / 1.55f, Screen.width / 6.5f, Screen.height / x3, Screen.width / x4), "9"))
        {
            textFieldString = textFieldString + "9";
        }

        if (GUI.Button(new Rect(Screen.height / 2.3f, Screen.width / 4.5f, Screen.height / x3, Screen.width / x4), "."))
        {
            textFieldString = textFieldString + ".";
        }

        if (GUI.Button(new Rect(Screen.height / 1.85f, Screen.width / 4.5f, Screen.height / x3, Screen.width / x4), "0"))
        {
            textFieldString = textFieldString + "0";
        }

        if (GUI.Button(new Rect(Screen.height / 1.55f, Screen.width / 4.5f, Screen.height / x3, Screen.width / x4), "Del"))
        {
            // On an empty string Del does nothing, and the guard keeps Substring from being asked
            // for a length of -1.
            if (textFieldString.Length > 0)
            {
                textFieldString = textFieldString.Substring(0, textFieldString.Length - 1);
            }
        }

        // Drawn last, so it already shows a key pressed earlier in the same pass.
        textFieldString = GUI.TextField(new Rect(Screen.height / 25, Screen.height / 5, Screen.height / 8, Screen.height / 12), textFieldString);
    }
}
