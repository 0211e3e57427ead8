/*
 * Tests for the settings menu and the other control scripts. They cover page navigation, enabling
 * a chosen tool, the FPS and fog toggles, level loading, the spawn and function windows, the ONOFF
 * tool switch, quitting and the on-screen keyboard. Most tests build the menu with Menu, open it
 * with the Q key or a tap, and walk pages with Click. They then assert on the enabled flags of
 * tools, on GUI.Shown, or on button heights, where y 5 is off screen and 0.5 on screen.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Group A: menus and game control.
public class MenuTests : SceneTest
{
    /// <summary>
    /// Every tool-group field points at the same tools object, so whichever page a test opens finds
    /// the tool under test there. The frame at the end lets the menu run its start-up before the
    /// test begins.
    /// </summary>
    static Funct Menu(GameObject tools)
    {
        MainCamera();
        Player();
        var menu = new GameObject("Menu").AddComponent<Funct>();
        menu.Textures = Button("Textures", 0.9f, 5f).gameObject;
        menu.Auduo = menu.Camer = menu.Cars = menu.characterPlayer = menu.Display = menu.game = menu.Terrains = menu.GameObjects = tools;
        Host.Frame();
        return menu;
    }

    [Fact]
    public void SettingsMenuEnablesTheChosenToolAndCloses()
    {
        var tools = new GameObject("GameObjects");
        var colors = Disabled<Colors>(new GameObject("Color tool"));
        colors.transform.parent = tools.transform;
        var menu = Menu(tools);
        // The Textures button is placed off screen, at y 5. It has to stay there while the menu is
        // open and come back to y 0.5 once a tool has been chosen.
        menu.Textures.transform.position = new Vector3(0.9f, 5f, 0);

        Input.Key(KeyCode.Q);
        Host.Frame();
        Assert.Contains("Game Object", GUI.Shown);
        Click("Game Object");
        Assert.Contains("Shatter", GUI.Shown);
        Assert.Equal(5f, menu.Textures.transform.position.y);
        // The Color tool is found on a child of the tools object. Choosing it enables the tool and
        // closes the menu, so Back is no longer drawn.
        Click("Color");

        Assert.True(colors.enabled);
        Host.Frame();
        Assert.DoesNotContain("Back", GUI.Shown);
        Assert.Equal(0.5f, menu.Textures.transform.position.y);
    }

    [Theory]
    [InlineData(typeof(Audioo), "Audio", "Add Audio")]
    [InlineData(typeof(Car_color), "Car", "Color")]
    [InlineData(typeof(Fars), "Camera", "Far")]
    [InlineData(typeof(SpeedPlayer), "Character Player", "Speed Player")]
    [InlineData(typeof(Game_time), "Game", "Time")]
    [InlineData(typeof(Rotate), "Transform", "Rotate")]
    [InlineData(typeof(Wood), "Material", "Textures", "Wood")]
    [InlineData(typeof(Set), "Material", "Scale")]
    [InlineData(typeof(Physics_material), "Material", "Physics", "Ball")]
    [InlineData(typeof(ShootTerrain), "Terrain", "Make Crater")]
    [InlineData(typeof(FogDensity), "Terrain", "Fog", "Density")]
    public void EachPageLeadsToItsTool(Type tool, params string[] path)
    {
        var tools = new GameObject("Tools");
        var component = (MonoBehaviour)tools.AddComponent(tool);
        component.enabled = false;
        Menu(tools);
        // A touch alone does not open the menu; only Q or a tap on the Textures button does.
        Input.Touch(TouchPhase.Began, new Vector2(1, 1));
        Host.Frame();
        Assert.Empty(GUI.Shown);

        Input.Key(KeyCode.Q);
        Host.Frame();
        // The Transform and Material pages sit under Game Object, so that page is opened first.
        if (path[0] == "Transform" || path[0] == "Material") Click("Game Object");
        Click(path);

        Assert.True(component.enabled);
    }

    [Fact]
    public void TouchOnTexturesOpensTheMenuAndBackGoesOneLevelUp()
    {
        var menu = Menu(new GameObject("Tools"));
        menu.Textures.transform.position = new Vector3(0.9f, 0.9f, 0);
        // The Textures button is moved on screen at y 0.9, so tapping it opens the menu.
        Tap(menu.Textures.guiTexture);
        Assert.Contains("Game Object", GUI.Shown);

        // Back goes up one level each time: Material to Game Object (Shatter, without Physics),
        // then to the top page (Terrain), then closed with nothing shown.
        Click("Game Object", "Material", "Back");
        Host.Frame();
        Assert.Contains("Shatter", GUI.Shown);
        Assert.DoesNotContain("Physics", GUI.Shown);
        Click("Back");
        Host.Frame();
        Assert.Contains("Terrain", GUI.Shown);
        Assert.DoesNotContain("Shatter", GUI.Shown);
        Click("Back");
        Host.Frame();
        Assert.Empty(GUI.Shown);
    }

    [Fact]
    public void FpsButtonTogglesTheFrameRateReadout()
    {
        var tools = new GameObject("Tools");
        tools.AddComponent<FPSDISPLAY>();
        Menu(tools);
        Input.Key(KeyCode.Q);
        Host.Frame();
        Click("Display", "Fps");

        Assert.True(FPSDISPLAY.on);
        // After 30 frames the readout shows 50 FPS, the simulated frame rate.
        Host.Frame(30);
        Assert.Contains("FPS: 50", GUI.Shown);
        Click("Fps");
        Assert.False(FPSDISPLAY.on);
        Host.Frame();
        Assert.DoesNotContain(GUI.Shown, t => t.StartsWith("FPS"));
    }

    [Fact]
    public void ResetLevelLoadsTheNamedLevel()
    {
        string loaded = null;
        Host.Levels.Add("Island");
        // LoadScene is replaced so the test can capture the level name. Island is the only level
        // registered, so its index is 0.
        Host.LoadScene = name => loaded = name;
        var menu = Menu(new GameObject("Tools"));
        menu.levelname = "Island";
        Input.Key(KeyCode.Q);
        Host.Frame();
        Click("Game", "Reset Level");

        Assert.Equal("Island", loaded);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void FogButtonTogglesFogAndItsLabel()
    {
        Menu(new GameObject("Tools"));
        Input.Key(KeyCode.Q);
        Host.Frame();
        // The fog button's label shows the current state, so clicking "Off" turns fog on and
        // relabels the button "On". Clicking again reverses both.
        Click("Terrain", "Fog", "Off");
        Assert.True(RenderSettings.fog);
        Host.Frame();
        Assert.Equal("On", GUI.Shown[0]);
        Click("On");
        Assert.False(RenderSettings.fog);
        Host.Frame();
        Assert.Equal("Off", GUI.Shown[0]);
    }

    [Fact]
    public void ShatterButtonArmsTheShatterTool()
    {
        var tools = new GameObject("GameObjects");
        var shatter = tools.AddComponent<Shatter>();
        var shot = Button("Shot", tag: "ShotGui");
        var target = Target(new Vector3(0, 0, 5));
        Menu(tools);
        Input.Key(KeyCode.Q);
        Host.Frame();
        Click("Game Object", "Shatter");

        // Choosing Shatter only arms the tool. The ShatterTool is added to the target on the next
        // shot tap.
        Assert.True(shatter.ters);
        Tap(shot);
        Assert.NotNull(target.GetComponent<ShatterTool>());
    }

    [Fact]
    public void SpawnMenuSpawnsPrefabsAndCloses()
    {
        var cube = new GameObject("Crate");
        // Both prefabs are kept at y -100, so only the clones that get placed land on the spawn
        // point.
        cube.transform.position = new Vector3(0, -100, 0);
        var car = new GameObject("Jeep");
        car.transform.position = new Vector3(0, -100, 0);
        new GameObject("Car").transform.parent = car.transform;
        Resources.Add("Crate", cube);
        Resources.Add("Jeep", car);
        var spawner = new GameObject("Spawner").AddComponent<GameObjects>();
        spawner.Cubes = new[] { cube };
        spawner.Cylinders = new GameObject[0];
        spawner.cars = new[] { car };
        spawner.enemies = new[] { cube };
        spawner.spawn = new GameObject("Spawn").transform;
        spawner.spawn.position = new Vector3(4, 1, 4);
        spawner.Knopka = Button("Knopka", 0.9f, 0.9f);
        spawner.Smena = Button("Smena");
        spawner.Smena.enabled = false;
        spawner.knopka_smena_sc = Disabled<Smenagun>(spawner.Smena.gameObject);
        Host.Frame();

        Tap(spawner.Knopka);
        Click("Primitives", "Cube");
        Assert.Contains("Crate", GUI.Shown);
        Click("Crate");
        // A primitive comes out tagged Object at the spawn point, with a convex mesh collider and
        // the four per-object components.
        var made = GameObject.FindGameObjectsWithTag("Object").Single();
        Assert.Equal(new Vector3(4, 1, 4), made.transform.position);
        Assert.True(((MeshCollider)made.GetComponent(typeof(MeshCollider))).convex);
        foreach (var t in new[] { typeof(Rigidbody_Obj), typeof(Material_save_ph), typeof(Select_material), typeof(transform_obj) })
            Assert.NotNull(made.GetComponent(t));

        Click("Back", "Cars", "Jeep");
        var jeep = GameObject.Find("Jeep(Clone)");
        // For a car the root stays at the origin and only its child named Car is moved to the
        // spawn point.
        Assert.Equal(Vector3.zero, jeep.transform.position);
        Assert.Equal(new Vector3(4, 1, 4), jeep.transform.FindChild("Car").position);
        Click("Back", "Enemies", "Crate", "Back");
        // An enemy clone is left untagged, unlike the primitive.
        Assert.Equal(new Vector3(4, 1, 4), GameObject.FindGameObjectsWithTag("Untagged").Last(g => g.name == "Crate(Clone)").transform.position);

        Click("Back");
        Host.Frame();
        Assert.Empty(GUI.Shown);
        // Closing the window brings the spawn button back on screen and enables the weapon switch
        // and its Smenagun script.
        Assert.Equal(0.5f, spawner.Knopka.transform.position.y);
        Assert.True(spawner.Smena.enabled && spawner.knopka_smena_sc.enabled);
    }

    [Theory]
    [InlineData("Physics", "Velocity")]
    [InlineData("Physics", "isTrigger")]
    [InlineData("Physics Material", "Ball")]
    public void FunctionWindowEnablesOneToolAndControl(string page, string tool)
    {
        MainCamera();
        var holder = new GameObject("Functions");
        var function = holder.AddComponent<Function>();
        function.menu = true;
        function.TouchButton = Button("TouchButton");
        function.control = holder.AddComponent<controls>();
        function.control.jumpButton = Button("Jump", 0.1f, 0.9f);
        function.velocity = Disabled<Velosity>(holder);
        function.isTrigger = Disabled<isTrigger>(holder);
        function.Physics_materialScript = Disabled<Physics_material>(holder);
        Host.Frame();
        var tools = new MonoBehaviour[] { function.velocity, function.isTrigger, function.Physics_materialScript };
        // All three tools are switched on so the test can check that opening a page turns them all
        // off.
        foreach (var t in tools) t.enabled = true;

        Tap(function.TouchButton);
        // Opening the window dims the touch button to alpha 0.1 and disables the player controls.
        Assert.Equal(0.1f, function.TouchButton.color.a);
        Assert.False(function.control.enabled);
        Click(page);
        Assert.All(tools, t => Assert.False(t.enabled));
        Click(tool);

        // Only the chosen tool ends up enabled, the controls come back, and the window closes.
        Assert.Single(tools, t => t.enabled);
        Assert.True(function.control.enabled);
        Host.Frame();
        Assert.DoesNotContain("Function", GUI.Shown);
    }

    [Fact]
    public void ObjectWindowSpawnsPrimitivesWithOrWithoutRigidbody()
    {
        var holder = new GameObject("Objects");
        var window = holder.AddComponent<Menu_Object>();
        window.knopka = Button("knopka");
        window.control = holder.AddComponent<controls>();
        window.spawn = new GameObject("Spawn").transform;
        window.spawn.position = new Vector3(2, 0, 2);
        // The four shape fields share one template, so every clone is named Shape(Clone).
        window.cube = window.sphere = window.capsule = window.cylinder = new GameObject("Shape");
        window.cube.transform.position = new Vector3(0, -100, 0);
        Host.Frame();

        Tap(window.knopka);
        Assert.False(window.control.enabled);
        Click("Standart Object", "Rigidbody", "Cube");
        // Rigidbody acts as a toggle. The cube is made with it on; the second click turns it off
        // before the sphere is made.
        Click("Rigidbody", "Sphere");
        var made = GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.name == "Shape(Clone)").ToArray();
        Assert.Equal(2, made.Length);
        Assert.All(made, g => Assert.True(Vector3.Distance(new Vector3(2, 0, 2), g.transform.position) < 0.1f));
        Assert.NotNull(made[0].rigidbody);
        Assert.Null(made[1].rigidbody);

        // Two Backs close both levels of the window and give control back to the player.
        Click("Back", "Back");
        Assert.True(window.control.enabled);
        Host.Frame();
        Assert.DoesNotContain("GameObject", GUI.Shown);
    }

    [Fact]
    public void OnoffDisablesTheToolsAndShowsButtons()
    {
        var holder = new GameObject("Tools");
        var onoff = holder.AddComponent<ONOFF>();
        // Each public MonoBehaviour field of ONOFF except Smenagun and Velosity gets a fresh
        // component. The test can then check the whole tool set with anyEnabled.
        var tools = typeof(ONOFF).GetFields().Where(f => f.FieldType.IsSubclassOf(typeof(MonoBehaviour)) && f.FieldType != typeof(Smenagun) && f.FieldType != typeof(Velosity)).ToList();
        foreach (var f in tools) f.SetValue(onoff, holder.AddComponent(f.FieldType));
        onoff.knopka_smena_sc = Disabled<Smenagun>(holder);
        onoff.knopka_game = Button("Game", 0.1f, 0.1f);
        onoff.knopka_smena = Button("Smena", 0.3f, 0.1f);
        onoff.funButton = Button("Fun", 0.5f, 0.1f);
        Func<bool> anyEnabled = () => tools.Any(f => ((Behaviour)f.GetValue(onoff)).enabled);

        Host.Frame();
        Assert.True(anyEnabled());
        // While the car flag is set, ONOFF keeps every tool off.
        ONOFF.Carr = true;
        Host.Frame();
        Assert.False(anyEnabled());

        ONOFF.Carr = false;
        foreach (var f in tools) ((Behaviour)f.GetValue(onoff)).enabled = true;
        // Tapping the fun button switches every tool off and moves that button to y 0.6.
        Tap(onoff.funButton);
        Assert.False(anyEnabled());
        Assert.Equal(0.6f, onoff.funButton.transform.position.y, 4);

        onoff.knopka_smena_sc.enabled = true;
        // The game button also moves to 0.6 and disables the weapon switch script.
        Tap(onoff.knopka_game);
        Assert.Equal(0.6f, onoff.knopka_game.transform.position.y, 4);
        Assert.False(onoff.knopka_smena_sc.enabled);

        onoff.knopka_game.enabled = onoff.knopka_smena.enabled = onoff.funButton.enabled = false;
        // SetButtonsActive(false) leaves the buttons off. SetButtonsActive(true) together with
        // SetFunButtonActive(true) enables all four.
        onoff.SetButtonsActive(false);
        Assert.False(onoff.knopka_game.enabled);
        onoff.SetButtonsActive(true);
        onoff.SetFunButtonActive(true);
        Assert.True(onoff.knopka_game.enabled && onoff.knopka_smena.enabled && onoff.knopka_smena_sc.enabled && onoff.funButton.enabled);
    }

    /// <summary>
    /// Counts quit notifications. The test disables it to show that a disabled behaviour is still
    /// told about the quit.
    /// </summary>
    class QuitProbe : MonoBehaviour
    {
        public int quits;
        void OnApplicationQuit() { quits++; }
    }

    [Fact]
    public void EscapeQuitsAndEveryBehaviourHearsIt()
    {
        new GameObject("Exit").AddComponent<Exit>();
        var probe = new GameObject("Probe").AddComponent<QuitProbe>();
        probe.enabled = false;
        Host.Frame();
        Assert.False(Application.isQuitting);

        Input.Key(KeyCode.Escape);
        Host.Frame();
        Assert.True(Application.isQuitting);
        Assert.Equal(1, probe.quits);
    }

    [Fact]
    public void ReseLoadsTheLevelNamedQwe()
    {
        string loaded = null;
        Host.LoadScene = name => loaded = name;
        var reset = new GameObject("Reset").AddComponent<Resettt>();
        reset.qwe = "Level2";
        // Rese loads the level named in qwe and sets that level as the loaded one.
        reset.SendMessage("Rese");
        Assert.Equal("Level2", loaded);
        Assert.Equal("Level2", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(50, "50")]
    [InlineData(3, "")]
    public void LoadsShowsQweOnlyOnLevelFifty(int level, string shown)
    {
        // Levels 0 to 50 are registered. Each load builds a counter object whose Loads script
        // writes "50" on level 50 and leaves the text empty on any other level.
        for (int i = 0; i <= 50; i++) Host.Levels.Add("Level" + i);
        UnityEngine.GUIText text = null;
        Host.LoadScene = name =>
        {
            var go = new GameObject("Counter");
            text = go.AddComponent<UnityEngine.GUIText>();
            go.AddComponent<Loads>();
        };
        Application.LoadLevel(level);
        Assert.Equal(shown, text.text);
    }

    [Fact]
    public void KeyboardDrawsTwelveKeys()
    {
        new GameObject("Keyboard").AddComponent<Keyboard>();
        Host.Frame();
        // The twelve keys come in keypad order: digits 1 to 9, then the point, 0 and Del.
        Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", ".", "0", "Del" }, GUI.Shown);
    }

    [Fact]
    public void RtyHidesTheAdBanner()
    {
        // The banner flag starts false, so the assertion shows that Rty itself hides the banner.
        MobclixAndroid.bannerHidden = false;
        new GameObject("Banner").AddComponent<DestroyBanner>().SendMessage("Rty");
        Assert.True(MobclixAndroid.bannerHidden);
    }
}
