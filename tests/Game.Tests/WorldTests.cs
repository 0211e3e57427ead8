/*
 * Scene tests for the world-editing tools: block placement, terrain craters, fog, sunlight, point
 * lights, particle emitters and a mouse-driven block builder. Each test builds its scene from
 * plain GameObjects, mostly through the Box helper, and attaches the component under test. It then
 * drives that component with simulated frames, GUI sliders, keypad clicks, messages or mouse
 * input. Finally it asserts on transforms, render settings, terrain heights or component fields.
 * The camera is fetched once in the constructor and only the crater test moves it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Group E: world.
public class WorldTests : SceneTest
{
    readonly Camera camera;

    public WorldTests()
    {
        camera = MainCamera();
        Player();
    }

    /// <summary>
    /// Builds a box with a collider and a renderer so it can be both hit and drawn; the tag
    /// defaults to "Untagged", so tests pass "Object", "Terrain", "Point Light" or "ParticleSys"
    /// where the tool's behaviour depends on the tag.
    /// </summary>
    static GameObject Box(string name, Vector3 position, Vector3 scale, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = position;
        go.transform.localScale = scale;
        go.AddComponent<BoxCollider>();
        go.AddComponent<MeshRenderer>();
        return go;
    }

    [Theory]
    [InlineData("Object", 0.3f, 0f, 4.7f)]
    [InlineData("Terrain", 0f, 0.5f, 5f)]
    public void MineCraftDoPlacesAColouredBlock(string tag, float x, float y, float z)
    {
        // The aimed box's tag comes from the theory data, so the same setup checks placement
        // against an "Object" target and against a "Terrain" target.
        Box("Aimed", new Vector3(0.3f, 0, 5.7f), Vector3.one, tag);
        // The template block sits at y -100, away from the aimed box, and its clone is found later
        // by the "(Clone)" suffix Unity gives instantiated copies.
        var block = Box("Block", new Vector3(0, -100, 0), Vector3.one);
        block.AddComponent<Select_material>();
        var tool = Tool<MineCraftDo>();
        tool.block = block;
        Host.Frame();
        GUI.Slide(0, 0.1f); GUI.Slide(1, 0.2f); GUI.Slide(2, 0.3f);
        Host.Frame();
        Tap(tool.knopka, 2);

        // Only one clone is expected, so Find by name is enough to reach the placed block.
        var placed = GameObject.Find("Block(Clone)");
        // For "Object" the expected spot is the aimed box moved back one unit along z (5.7 to 4.7,
        // x kept at 0.3); for "Terrain" it is (0, 0.5, 5).
        Assert.Equal(new Vector3(x, y, z), placed.transform.position);
        // The colour is the three slider values 0.1, 0.2 and 0.3 with alpha 1.
        Assert.Equal(new Color(0.1f, 0.2f, 0.3f, 1f), placed.renderer.material.color);
    }

    [Fact]
    public void ShootTerrainDigsACraterThatQuittingUndoes()
    {
        camera.transform.position = new Vector3(16, 5, 16);
        camera.transform.rotation = Quaternion.Euler(90, 0, 0);
        var data = new TerrainData { heightmapResolution = 33, size = new Vector3(32, 10, 32) };
        var flat = new float[33, 33];
        // Every sample starts at 0.5, so any lowered sample stands out against the rest.
        for (int i = 0; i < 33; i++) for (int j = 0; j < 33; j++) flat[i, j] = 0.5f;
        data.SetHeights(0, 0, flat);
        var ground = Box("Terrain", new Vector3(16, -0.5f, 16), new Vector3(32, 1, 32), "Terrain");
        ground.AddComponent<Terrain>().terrainData = data;
        var crater = new Texture2D(4, 4);
        var shape = new Color[16];
        // In a 4-wide texture, indices 5 and 6 are row 1, columns 1 and 2; only these two pixels
        // are opaque black, and the rest stay at the default clear colour.
        shape[5] = shape[6] = new Color(0, 0, 0, 1);
        crater.SetPixels(shape);
        ground.AddComponent<MakeCrater>().crater = crater;
        var tool = Tool<ShootTerrain>();
        Host.Frame();
        // Four deletes clear the entry before "0.2" is typed as the crater depth.
        Click("Del", "Del", "Del", "Del", "0", ".", "2");
        Tap(tool.knopka);

        float[,] heights = data.GetHeights(0, 0, 33, 33);
        // 0.5 minus the typed 0.2 gives 0.3 at the two samples matching the black pixels.
        Assert.Equal(0.3f, heights[15, 15], 4);
        Assert.Equal(0.3f, heights[15, 16], 4);
        Assert.Equal(0.5f, heights[14, 14], 4);
        // Exactly two samples drop, so the crater touches nothing outside the shape.
        Assert.Equal(2, heights.Cast<float>().Count(h => h < 0.5f));
        Tap(tool.knopka);
        // A second tap digs again: 0.3 minus 0.2 gives 0.1.
        Assert.Equal(0.1f, data.GetHeights(0, 0, 33, 33)[15, 15], 4);

        // Quitting must put every sample back to the starting 0.5.
        Application.Quit();
        Assert.All(data.GetHeights(0, 0, 33, 33).Cast<float>(), h => Assert.Equal(0.5f, h));
    }

    [Fact]
    public void FogColorSetsTheFogColourKeepingAlpha()
    {
        // Alpha 0.4 is set beforehand to show that the tool replaces only red, green and blue.
        RenderSettings.fogColor = new Color(0, 0, 0, 0.4f);
        var tool = Tool<FogColor>();
        Host.Frame();
        GUI.Slide(0, 0.7f); GUI.Slide(1, 0.8f); GUI.Slide(2, 0.9f);
        Host.Frame();
        Tap(tool.knopka);
        Assert.Equal(new Color(0.7f, 0.8f, 0.9f, 0.4f), RenderSettings.fogColor);
    }

    [Fact]
    public void FogDensityFollowsItsSlider()
    {
        var tool = Tool<FogDensity>();
        Host.Frame();
        GUI.Slide(0, 2f);
        Host.Frame();
        Tap(tool.knopka);
        // The slider is pushed to 2, yet the expected density is 1.
        Assert.Equal(1f, RenderSettings.fogDensity);
    }

    [Fact]
    public void FogMessagesTurnFogOnAndOff()
    {
        var fog = new GameObject("Fog").AddComponent<Fog>();
        fog.SendMessage("Fot");
        Assert.True(RenderSettings.fog);
        fog.SendMessage("Fof");
        Assert.False(RenderSettings.fog);
    }

    [Fact]
    public void ColorSunTintsTheSun()
    {
        var sun = new GameObject("Sun").AddComponent<Light>();
        // Alpha 0.6 must survive the tint, as the assertion below expects.
        sun.color = new Color(1, 1, 1, 0.6f);
        var tool = Tool<ColorSun>();
        tool.Sun = sun.gameObject;
        Host.Frame();
        GUI.Slide(0, 0.3f); GUI.Slide(1, 0.2f); GUI.Slide(2, 0.1f);
        Host.Frame();
        Tap(tool.knopka);
        Assert.Equal(new Color(0.3f, 0.2f, 0.1f, 0.6f), sun.color);
    }

    [Fact]
    public void IntersitySetsTheSunsIntensity()
    {
        var sun = new GameObject("Sun").AddComponent<Light>();
        var tool = Tool<Intersity>();
        tool.Sun = sun.gameObject;
        Host.Frame();
        GUI.Slide(0, 9f);
        Host.Frame();
        Tap(tool.knopka);
        // The slider goes to 9, yet the expected intensity is 8.
        Assert.Equal(8f, sun.intensity);
    }

    [Fact]
    public void AddPointSpawnsAPointLightAtSpawn()
    {
        var light = new GameObject("Point Light");
        light.AddComponent<Light>();
        // The prefab is parked at y -100, so the clone's position at (1, 2, 3) can only come from
        // the spawn point.
        light.transform.position = new Vector3(0, -100, 0);
        Resources.Add("Point Light", light);
        var add = new GameObject("Add").AddComponent<AddPoint>();
        add.spawn = new GameObject("Spawn").transform;
        add.spawn.position = new Vector3(1, 2, 3);
        add.SendMessage("ADDD");
        Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Point Light(Clone)").transform.position);
    }

    [Fact]
    public void BrShowsAndHidesThePointLights()
    {
        var lights = new[] { Box("A", Vector3.zero, Vector3.one, "Point Light"), Box("B", Vector3.zero, Vector3.one, "Point Light") };
        var other = Box("C", Vector3.zero, Vector3.one);
        var switcher = new GameObject("br").AddComponent<br>();
        switcher.SendMessage("Clode");
        Assert.All(lights, l => Assert.False(l.renderer.enabled));
        // An untagged box must stay visible, so only objects tagged "Point Light" are hidden.
        Assert.True(other.renderer.enabled);
        switcher.SendMessage("Oped");
        Assert.All(lights, l => Assert.True(l.renderer.enabled));
    }

    [Theory]
    [InlineData(typeof(Emission), "maxEmission", "minEmission")]
    [InlineData(typeof(Energy), "maxEnergy", "minEnergy")]
    [InlineData(typeof(Size), "maxSize", "minSize")]
    public void KeypadSetsTheAimedEmitter(Type type, string max, string min)
    {
        var particles = Box("Sparks", new Vector3(0, 0, 5), Vector3.one, "ParticleSys");
        var emitter = particles.AddComponent<ParticleEmitter>();
        var tool = Tool(type);
        Host.Frame();
        // Each field is cleared with three deletes before its digit, so min becomes 2 and max 7.
        Click("Min", "Del", "Del", "Del", "2", "Max", "Del", "Del", "Del", "7");
        Tap(Knopka(tool));
        // Fields are read by reflection because the theory names them as strings.
        Assert.Equal(7f, (float)typeof(ParticleEmitter).GetField(max).GetValue(emitter));
        Assert.Equal(2f, (float)typeof(ParticleEmitter).GetField(min).GetValue(emitter));
    }

    [Fact]
    public void TestingMinecraftPlacesAndRemovesBlocks()
    {
        var block = Box("Block", new Vector3(0, -100, 0), Vector3.one, "Object");
        var builder = new GameObject("Builder").AddComponent<TestingMinecraft>();
        builder.block = block;
        builder.mat_blue = new Material(Shader.Find("Diffuse")) { name = "Blue" };
        builder.mat_red = new Material(Shader.Find("Diffuse")) { name = "Red" };
        block.renderer.sharedMaterial = builder.mat_blue;
        var wall = Box("Wall", new Vector3(0, 0, 3.5f), Vector3.one, "Object");
        // With the wall at z 3.5, a left-button release places a block at z 2.5, one unit in front
        // of the wall.
        Input.MouseUp(0);
        Host.Frame();
        var placed = GameObject.Find("Block(Clone)");
        Assert.Equal(new Vector3(0, 0, 2.5f), placed.transform.position);

        Input.MouseUp(1);
        Host.Frame();
        // Unity overloads == so a destroyed object compares equal to null, while Assert.Null would
        // see the live reference.
        Assert.True(placed == null);
        // With the wall moved to z 9, a left click places no block at all.
        wall.transform.position = new Vector3(0, 0, 9);
        Input.MouseUp(0);
        Host.Frame();
        Assert.Null(GameObject.Find("Block(Clone)"));

        // The box is untagged but named "Terrain"; aiming at (0.4, 0, 4.2) places the block at (0,
        // 0, 4).
        Box("Terrain", new Vector3(0.4f, 0, 4.2f), Vector3.one);
        Input.MouseUp(0);
        Host.Frame();
        Assert.Equal(new Vector3(0, 0, 4), GameObject.Find("Block(Clone)").transform.position);

        // Holding M shows the material list, and clicking "Red" swaps the template's shared
        // material to mat_red.
        Input.Hold(KeyCode.M, true);
        GUI.Click("Red");
        Host.Frame();
        Assert.Equal(new[] { "Blue", "Blue", "Red" }, GUI.Shown);
        Assert.Same(builder.mat_red, block.renderer.sharedMaterial);
    }
}
