/*
 * Tests for the tools that change the aimed target's material. They cover texture lists, the
 * physics material, the texture scale keypad and importing a texture from a typed address. The
 * constructor sets up a camera, a player and a target 5 units ahead. xUnit builds a new instance
 * for each test, so every test starts with a fresh target. Resources, GUI and Host stand in for
 * loading, on-screen text and frames, and the tests check what ends up on the target's renderer or
 * collider.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// Group C: materials of the aimed "Object".
public class MaterialTests : SceneTest
{
    /// <summary>
    /// The target's own Select_material component is what the tools act on, so tests read it
    /// directly.
    /// </summary>
    readonly GameObject target;

    public MaterialTests()
    {
        MainCamera();
        Player();
        target = Target(new Vector3(0, 0, 5));
    }

    [Theory]
    [InlineData(typeof(Brick))]
    [InlineData(typeof(Concrete))]
    [InlineData(typeof(Floor))]
    [InlineData(typeof(Marble))]
    [InlineData(typeof(Ornam))]
    [InlineData(typeof(Painting))]
    [InlineData(typeof(Roads))]
    [InlineData(typeof(Rock))]
    [InlineData(typeof(Wood))]
    public void TextureListPutsTheChosenTextureOnTheObject(Type list)
    {
        var plain = new Texture2D(4, 4) { name = "Plain" };
        var stone = new Texture2D(4, 4) { name = "Stone" };
        Resources.Add("Stone", stone);
        var tool = new GameObject("List").AddComponent(list);
        var knopka = Button("knopka");
        // The nine list types share the field names knopka and Image, so one theory fills them all
        // through reflection.
        list.GetField("knopka").SetValue(tool, knopka);
        list.GetField("Image").SetValue(tool, new Texture[] { plain, stone });
        Host.Frame();
        // Each texture is listed under its name, in array order.
        Assert.Equal(new[] { "Plain", "Stone" }, GUI.Shown);

        // Picking a name and then tapping the button twice applies the named texture to the
        // target.
        Click("Stone");
        Tap(knopka, 2);
        Assert.Same(stone, target.renderer.material.mainTexture);
        // The material is rebuilt in place, not made anew each frame.
        var material = target.renderer.material;
        Host.Frame();
        Assert.Same(material, target.renderer.material);
    }

    [Fact]
    public void BallPutsTheBouncyMaterialOnTheCollider()
    {
        var bouncy = new PhysicMaterial("Bouncy");
        Resources.Add("Bouncy", bouncy);
        target.AddComponent<Material_save_ph>();
        var tool = new GameObject("Physics").AddComponent<Physics_material>();
        tool.knopka = Button("knopka");
        // The static choice is set before the tap, and with it the tap puts the Bouncy material on
        // the target's collider.
        Physics_material.nomer = 1;
        Tap(tool.knopka, 2);
        Assert.Same(bouncy, target.collider.material);
    }

    [Theory]
    [InlineData(typeof(Set))]
    [InlineData(typeof(Set_Scal))]
    public void KeypadSetsTheTextureScale(Type tool)
    {
        new GameObject("Scale").AddComponent(tool);
        var shot = Button("Shot", 0.5f, 0.1f, "ShotGui");
        // Both tools act only while the target's Select_material is switched on.
        target.GetComponent<Select_material>().on = true;
        Host.Frame();
        Tap(shot, 2);
        // Nothing has been typed yet, so the scale is (1,1) and no errors are logged.
        Assert.Equal(new Vector2(1, 1), target.renderer.material.GetTextureScale("_MainTex"));
        Assert.Empty(Host.Log);
        // On a device whose language writes decimals with a comma, the keypad's point still counts.
        var culture = CultureInfo.CurrentCulture;
        // CurrentCulture belongs to the thread, so it is put back in the finally block. Later
        // tests on the same thread then parse as before.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Click("2", ".", "5");
            Tap(shot, 2);
        }
        finally { CultureInfo.CurrentCulture = culture; }
        // "2.5" typed with a point must give 2.5 even under a culture that writes decimals with a
        // comma.
        Assert.Equal(new Vector2(2.5f, 2.5f), target.renderer.material.GetTextureScale("_MainTex"));
    }

    [Fact]
    public void ImportMaterialLoadsTheTextureFromTheTypedAddress()
    {
        string file = Path.Combine(Path.GetTempPath(), "imported_wall.png");
        // The test writes a small image file to the temp folder. The assertions below expect the
        // loaded texture to be named after the file, without its extension, and to be 8 pixels
        // wide.
        var png = new byte[24];
        new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }.CopyTo(png, 0);
        png[19] = 8; png[23] = 4;
        File.WriteAllBytes(file, png);
        var tool = new GameObject("Import").AddComponent<Import_Material>();
        tool.knopka = Button("knopka");
        var stone = new Texture2D(4, 4) { name = "Stone" };
        Resources.Add("Stone", stone);
        var list = new GameObject("List").AddComponent<Brick>();
        list.knopka = Button("List", 0.1f);
        list.Image = new Texture[] { stone };
        Host.Frame();
        // The address is typed into the first text field, and four taps on the import button load
        // it.
        GUI.Type(0, "file://" + file);
        Host.Frame();
        Tap(tool.knopka, 4);

        Assert.Equal("file://" + file, target.GetComponent<Select_material>().url);
        var texture = target.renderer.material.mainTexture;
        Assert.Equal("imported_wall", texture.name);
        Assert.Equal(8, texture.width);
        Host.Frame();
        Assert.Same(texture, target.renderer.material.mainTexture);

        // The last choice wins: a list pick after the import, then the import again.
        Click("Stone");
        Tap(list.knopka, 2);
        Assert.Same(stone, target.renderer.material.mainTexture);
        Tap(tool.knopka, 4);
        Assert.Equal("imported_wall", target.renderer.material.mainTexture.name);
        File.Delete(file);
    }
}
