using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a clean engine before each test, and the small pieces of scene that the
/// game's scene holds (a main camera, a player, GUITexture buttons, aimed objects), with taps,
/// clicks and keypad entry driven through the engine stand-in's host side.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Reset();
        FPSDISPLAY.on = false;
        ONOFF.Carr = false;
        Setincar.incar = false;
        FireButton.RIFLEACTIVE = true;
        FireButton.SHOTGUNACTIVE = false;
        Physics_material.nomer = 1;
        Sky_cars.CarActive = false;
        Display_Normal.off = false;
    }

    /// <summary>A camera tagged MainCamera at pos, looking along +z.</summary>
    protected static Camera MainCamera(Vector3 pos = default(Vector3))
    {
        var go = new GameObject("Main Camera") { tag = "MainCamera" };
        go.transform.position = pos;
        return go.AddComponent<Camera>();
    }

    /// <summary>A player tagged Player with an AudioSource and a one-second clip.</summary>
    protected static GameObject Player()
    {
        var go = new GameObject("Player") { tag = "Player" };
        go.AddComponent<AudioSource>().clip = AudioClip.Create("step", 44100, 1, 44100, false);
        return go;
    }

    /// <summary>A GUITexture button covering a tenth of the screen around (x, y) in viewport units.</summary>
    protected static GUITexture Button(string name, float x = 0.9f, float y = 0.1f, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y, 0);
        go.transform.localScale = new Vector3(0.1f, 0.1f, 1);
        return go.AddComponent<GUITexture>();
    }

    /// <summary>A unit cube at pos with a box collider and a renderer, carrying what the tools look up.</summary>
    protected static GameObject Target(Vector3 pos, string tag = "Object")
    {
        var go = new GameObject("Cube") { tag = tag };
        go.transform.position = pos;
        go.AddComponent<BoxCollider>();
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Diffuse"));
        go.AddComponent<Select_material>();
        go.AddComponent<transform_obj>();
        return go;
    }

    /// <summary>A component added disabled, as the scene holds the tools until a menu enables them.</summary>
    protected static T Disabled<T>(GameObject holder) where T : MonoBehaviour
    {
        var c = holder.AddComponent<T>();
        c.enabled = false;
        return c;
    }

    /// <summary>A tool on its own object, with a button in its knopka field where it has one.</summary>
    protected static Component Tool(System.Type type)
    {
        var tool = new GameObject(type.Name).AddComponent(type);
        var knopka = type.GetField("knopka");
        if (knopka != null) knopka.SetValue(tool, Button("knopka"));
        return tool;
    }
    protected static T Tool<T>() where T : MonoBehaviour { return (T)Tool(typeof(T)); }
    protected static GUITexture Knopka(Component tool) { return (GUITexture)tool.GetType().GetField("knopka").GetValue(tool); }

    protected static Vector2 Centre(GUITexture button)
    {
        Rect r = button.GetScreenRect();
        return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
    }

    /// <summary>A touch that begins on the button, then one frame.</summary>
    protected static void Tap(GUITexture button, int frames = 1)
    {
        Input.Touch(TouchPhase.Began, Centre(button));
        Host.Frame(frames);
    }

    /// <summary>Clicks each GUI button by its text, one frame each.</summary>
    protected static void Click(params string[] texts)
    {
        foreach (var t in texts)
        {
            GUI.Click(t);
            Host.Frame();
        }
    }
}

/// <summary>Receives ApplyDamage messages, as an enemy would.</summary>
public class DamageProbe : MonoBehaviour
{
    public int hits;
    public float total;
    void ApplyDamage(float damage) { hits++; total += damage; }
}
