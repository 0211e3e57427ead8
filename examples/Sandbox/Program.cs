// The start: does the engine's part for one short session. It builds a small scene as the game's
// scene holds it, with the game's own classes, runs frames through the engine stand-in's host side
// and plays the session as a player would, then prints what came back.
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
    // The player's input: three colour slider values and a field of view typed on the keypad.
    const float Red = 0.9f, Green = 0.4f, Blue = 0.1f;
    const string FieldOfView = "75";

    static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Host.Reset();

        var camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        new GameObject("General") { tag = "General_Function" }.AddComponent<General_Function>();
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<AudioSource>().clip = AudioClip.Create("click", 22050, 1, 44100, false);

        var cube = new GameObject("Cube") { tag = "Object" };
        cube.transform.position = new Vector3(0, 0, 5);
        cube.AddComponent<BoxCollider>();
        cube.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Diffuse"));
        cube.AddComponent<Select_material>();
        cube.AddComponent<transform_obj>();

        // Funct finds the Color tool among GameObjects' children, and Field on Camer itself.
        var objectTools = new GameObject("GameObjects");
        var colors = Tool<Colors>(new GameObject("Color tool"));
        colors.transform.parent = objectTools.transform;
        var cameraTools = new GameObject("Camer");
        var field = Tool<Field>(cameraTools);
        colors.knopka = colors.guiTexture;
        field.knopka = field.guiTexture;

        var menu = new GameObject("Settings").AddComponent<Funct>();
        menu.Textures = Button(new GameObject("Textures"), 0.95f, 0.95f).gameObject;
        menu.GameObjects = objectTools;
        menu.Camer = cameraTools;
        menu.Auduo = menu.Cars = menu.characterPlayer = menu.Display = menu.game = menu.Terrains = new GameObject("Other tools");
        Host.Frame();

        Key(KeyCode.Q, "Q");
        Click("Game Object");
        Click("Color");
        GUI.Slide(0, Red); GUI.Slide(1, Green); GUI.Slide(2, Blue);
        Host.Frame();
        Tap(colors.knopka, "the Color button");

        Key(KeyCode.Q, "Q");
        Click("Camera");
        Click("Field");
        Click("Del"); Click("Del");
        foreach (char digit in FieldOfView) Click(digit.ToString());
        Tap(field.knopka, "the Field button");

        Console.WriteLine("Cube colour: " + cube.renderer.material.color);
        Console.WriteLine("Main camera field of view: " + camera.fieldOfView.ToString(CultureInfo.InvariantCulture));
        foreach (var line in Host.Log) Console.WriteLine("Log: " + line);
    }

    // A disabled tool beside its button, as the scene holds it until the menu enables it.
    static T Tool<T>(GameObject holder) where T : MonoBehaviour
    {
        Button(holder, 0.9f, 0.1f);
        var tool = holder.AddComponent<T>();
        tool.enabled = false;
        return tool;
    }

    // A blank GUITexture covering a tenth of the screen around (x, y), in viewport units.
    static GUITexture Button(GameObject go, float x, float y)
    {
        go.transform.position = new Vector3(x, y, 0);
        go.transform.localScale = new Vector3(0.1f, 0.1f, 1);
        return go.AddComponent<GUITexture>();
    }

    static void Key(KeyCode key, string label)
    {
        Input.Key(key);
        Host.Frame();
        Show("press " + label);
    }

    static void Click(string text)
    {
        GUI.Click(text);
        Host.Frame();
        Show("click " + text);
    }

    static void Tap(GUITexture button, string label)
    {
        Rect r = button.GetScreenRect();
        Input.Touch(TouchPhase.Began, new Vector2(r.x + r.width / 2, r.y + r.height / 2));
        Host.Frame(2);
        Show("tap " + label);
    }

    static void Show(string step)
    {
        Console.WriteLine(step.PadRight(22) + "| " + string.Join(", ", GUI.Shown));
    }
}
