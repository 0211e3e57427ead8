/*
 * Scene tests for entering and leaving the car, the enemy spawner and despawner, respawn zones,
 * the death-camera respawn, and the GUI textures that scale with the screen. Each test builds its
 * own objects on the SceneTest scene, steps frames through Host, and feeds touches, keys and axes
 * through Input. The tests then assert on positions, active flags, velocities and insets. Trigger
 * and Inset are small local builders that the tests share.
 */
using UnityEngine;
using Xunit;

// Group H: car, enemies and screen layout.
public class CarAndLayoutTests : SceneTest
{
    /// <summary>
    /// With the default unit box, a scale of 4 makes a trigger 4 units wide centred on the
    /// position. An object at the same point is inside it; one 20 units away is not.
    /// </summary>
    static GameObject Trigger(Vector3 position)
    {
        var go = new GameObject("Trigger");
        go.transform.position = position;
        go.transform.localScale = new Vector3(4, 4, 4);
        go.AddComponent<BoxCollider>().isTrigger = true;
        return go;
    }

    /// <summary>
    /// Zeroing the x and y scale makes the GUITexture's size come from its pixelInset alone.
    /// Overlap and layout tests can then place it in exact pixels.
    /// </summary>
    static GUITexture Inset(string name, Rect inset)
    {
        var texture = Button(name, 0, 0);
        texture.transform.localScale = new Vector3(0, 0, 1);
        texture.pixelInset = inset;
        return texture;
    }

    [Fact]
    public void SetincarSwapsTheOnFootAndDrivingControls()
    {
        MainCamera();
        var player = Player();
        player.AddComponent<BoxCollider>();
        // Each tagged group stands for a piece of on-foot UI that entering the car must move off
        // screen and leaving must bring back.
        var groups = new[] { "Dual", "Functions", "ShotGui", "Smena" };
        foreach (var tag in groups) new GameObject(tag) { tag = tag };
        var car = Trigger(new Vector3(10, 0, 0)).AddComponent<Setincar>();
        car.enterButton = Button("Enter", 0.1f);
        car.exitButton = Button("Exit", 0.3f);
        car.accelerateButton = Button("Accelerate", 0.5f);
        car.brakeButton = Button("Brake", 0.7f);
        car.wheelLeftButton = Button("Left", 0.9f);
        car.wheelRightButton = Button("Right", 0.9f, 0.9f);
        car.carCamera = new GameObject("Car camera").AddComponent<Camera>();
        var drive = new GameObject("Car").AddComponent<VehicleBehaviourScript>();
        // With gravity off, the velocity assertions see only what the driving script sets.
        drive.rigidbody.useGravity = false;
        drive.accelerateButton = car.accelerateButton;
        drive.brakeButton = car.brakeButton;
        drive.wheelLeftButton = car.wheelLeftButton;
        drive.wheelRightButton = car.wheelRightButton;
        car.carObject = drive.gameObject;
        Host.Frame(2);
        // A y of 5 is outside the 0 to 1 viewport range, so the enter button starts hidden while
        // the player is away from the car.
        Assert.Equal(5f, car.enterButton.transform.position.y);
        // Before the player is in the car, holding accelerate must leave the car still.
        Input.Touch(TouchPhase.Stationary, Centre(car.accelerateButton));
        Host.Frame();
        Assert.Equal(Vector3.zero, drive.rigidbody.velocity);

        // Moving the player onto the trigger at (10,0,0) brings the enter button back on screen at
        // y 0.5.
        player.transform.position = new Vector3(10, 0, 0);
        Host.Frame(2);
        Assert.Equal(0.5f, car.enterButton.transform.position.y);
        Tap(car.enterButton);
        Assert.False(player.activeSelf);
        Assert.True(car.carCamera.gameObject.activeSelf && drive.oncar && Setincar.incar && ONOFF.Carr);
        // Every on-foot group goes off screen, and every driving button comes on screen at y 0.5.
        foreach (var tag in groups) Assert.Equal(5f, GameObject.FindGameObjectWithTag(tag).transform.position.y);
        foreach (var b in new[] { car.exitButton, car.accelerateButton, car.brakeButton, car.wheelLeftButton, car.wheelRightButton })
            Assert.Equal(0.5f, b.transform.position.y);
        Input.Touch(TouchPhase.Stationary, Centre(car.accelerateButton));
        Host.Frame();
        // The car is unrotated, so accelerating pushes it along +z at its speed.
        Assert.Equal(new Vector3(0, 0, drive.speed), drive.rigidbody.velocity);

        // The first exit tap is ignored because too little time has passed since entering. After
        // 25 more frames the same tap works, and the player comes back at the entry point (10,0,0)
        // rather than where it was left.
        player.transform.position = Vector3.zero;
        Tap(car.exitButton);
        Assert.False(player.activeSelf);
        Host.Frame(25);
        Tap(car.exitButton);
        Assert.True(player.activeSelf);
        Assert.Equal(new Vector3(10, 0, 0), player.transform.position);
        Assert.False(car.carCamera.gameObject.activeSelf || drive.oncar || Setincar.incar || ONOFF.Carr);
        Assert.Equal(0.5f, GameObject.FindGameObjectWithTag("ShotGui").transform.position.y);
        Assert.Equal(5f, car.exitButton.transform.position.y);

        // The F key is a second way in and out. The player is still on the trigger at (10,0,0), so
        // holding F through 30 frames enters the car.
        Host.Frame(2);
        Input.Key(KeyCode.F);
        Host.Frame(30);
        Assert.False(player.activeSelf);
        Assert.True(drive.oncar);
        drive.rigidbody.velocity = Vector3.zero;
        // Turned 90 degrees about y, the car's forward is +x, so the vertical axis drives it to
        // (speed,0,0).
        drive.transform.rotation = Quaternion.Euler(0, 90, 0);
        Input.Axis("Vertical", 1);
        Host.Frame();
        Assert.Equal(new Vector3(drive.speed, 0, 0), drive.rigidbody.velocity);
        Input.Key(KeyCode.F);
        Host.Frame();
        Assert.True(player.activeSelf);
        Assert.False(drive.oncar || ONOFF.Carr);
        // Once the player is out, the car no longer applies drive, so a zeroed velocity stays
        // zero.
        drive.rigidbody.velocity = Vector3.zero;
        Host.Frame();
        Assert.Equal(Vector3.zero, drive.rigidbody.velocity);

        Host.Frame(2);
        // Leaving the trigger hides the enter button again.
        player.transform.position = new Vector3(30, 0, 0);
        Host.Frame();
        Assert.Equal(5f, car.enterButton.transform.position.y);
    }

    [Fact]
    public void SkyCarsFollowsCarActiveUntilItSleeps()
    {
        // Sky_cars shows or hides its own object from the static CarActive flag. Once it has gone
        // inactive, Unity stops calling its Update, so setting the flag back to true cannot
        // re-show it.
        var sky = new GameObject("Sky").AddComponent<Sky_cars>();
        Sky_cars.CarActive = true;
        Host.Frame();
        Assert.True(sky.gameObject.activeSelf);
        Sky_cars.CarActive = false;
        Host.Frame();
        Assert.False(sky.gameObject.activeSelf);
        Sky_cars.CarActive = true;
        Host.Frame();
        Assert.False(sky.gameObject.activeSelf);
    }

    [Theory]
    [InlineData("Player", true)]
    [InlineData("Car", true)]
    [InlineData("Crate", false)]
    public void ZoneSendsPlayersAndCarsToSpawn(string tag, bool moved)
    {
        // The spawn point is 20 units up, so a y of 20 shows the visitor was moved and a y of 0
        // shows it was left alone. Only the Player and Car tags are moved.
        var zone = Trigger(Vector3.zero).AddComponent<Zone>();
        zone.spawn = new GameObject("Spawn").transform;
        zone.spawn.position = new Vector3(0, 20, 0);
        var visitor = new GameObject("Visitor") { tag = tag };
        visitor.AddComponent<BoxCollider>();
        Host.Frame();
        Assert.Equal(moved ? 20f : 0f, visitor.transform.position.y);
    }

    [Fact]
    public void CameraDeadRespawnsThePlayerWhenTheButtonIsBack()
    {
        var camera = MainCamera();
        // The main camera stays off as long as the toggle inset (100,10) does not overlap the Dead
        // inset (10,10).
        camera.enabled = false;
        var player = Player();
        player.transform.position = new Vector3(5, 5, 5);
        new GameObject("SpawnPlayer").transform.position = new Vector3(1, 0, 1);
        var dead = Inset("Dead", new Rect(10, 10, 50, 50)).gameObject.AddComponent<CameraDead>();
        dead.ToggleButton = Inset("Toggle", new Rect(100, 10, 50, 50));
        dead.cam = new GameObject("Death camera");
        Host.Frame();
        Assert.False(camera.enabled);

        // At (12,12) the toggle overlaps the Dead inset. On the next frame the player goes to the
        // SpawnPlayer object, the main camera comes back and the death camera is destroyed.
        dead.ToggleButton.pixelInset = new Rect(12, 12, 50, 50);
        Host.Frame();
        Assert.Equal(new Vector3(1, 0, 1), player.transform.position);
        Assert.True(camera.enabled);
        // Unity's overloaded == reports a destroyed object as null.
        Assert.True(dead.cam == null);
    }

    [Fact]
    public void SpawnEnemyBringsTheNamedEnemyAfterTwoToThreeSeconds()
    {
        var prefab = new GameObject("Zombie") { tag = "Enemy" };
        // The prefab sits out of the way at y -100, so a clone at the spawner's (3,3) position
        // shows it was placed there.
        prefab.transform.position = new Vector3(0, -100, 0);
        Resources.Add("Zombie", prefab);
        var spawner = new GameObject("Spawner").AddComponent<SpawnEnemy>();
        spawner.enemyname = "Zombie";
        spawner.transform.position = new Vector3(3, 0, 3);
        // The test's name gives a delay of two to three seconds. At the 50 frames a second the FPS
        // test expects, 95 frames is 1.9 s and 155 frames is 3.1 s, which brackets that delay.
        Host.Frame(95);
        Assert.Null(GameObject.Find("Zombie(Clone)"));
        Host.Frame(60);
        Assert.Equal(new Vector3(3, 0, 3), GameObject.Find("Zombie(Clone)").transform.position);

        // A destroyed enemy is followed by a new one.
        Object.Destroy(GameObject.Find("Zombie(Clone)"));
        // The first clone is gone after the destroy. About three seconds later exactly one new
        // Enemy-tagged clone exists, so the spawner replaces it and does not pile up copies.
        Host.Frame(2);
        Assert.Null(GameObject.Find("Zombie(Clone)"));
        Host.Frame(155);
        Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"), e => e.name == "Zombie(Clone)");
    }

    [Fact]
    public void DestroyEnemyRemovesItAfterThreeToSevenSeconds()
    {
        var enemy = new GameObject("Enemy").AddComponent<DestroyEnemy>();
        // 145 frames (2.9 s) is just under the three-second minimum, and 355 frames in total (7.1
        // s) is just past the seven-second maximum.
        Host.Frame(145);
        Assert.False(enemy == null);
        Host.Frame(210);
        Assert.True(enemy == null);
    }

    [Fact]
    public void RandomsPointWandersInXAndZ()
    {
        var walker = new GameObject("Walker").AddComponent<RandomsPoint>();
        walker.transform.position = new Vector3(0, 2, 0);
        // After wandering, the walker's height stays at 2 while both x and z have changed, and x
        // stays within ±10.
        Host.Frame(210);
        Vector3 p = walker.transform.position;
        Assert.Equal(2f, p.y);
        Assert.True(p.x != 0 && p.z != 0);
        Assert.InRange(p.x, -10f, 10f);
    }

    [Fact]
    public void AutoDestroyRemovesItWhenTimeRunsOut()
    {
        var shell = new GameObject("Shell").AddComponent<AutoDestroy>();
        shell.time = 0.5f;
        // With a lifetime of 0.5 s, the shell still exists at 20 frames (0.4 s) and is gone by 30
        // (0.6 s).
        Host.Frame(20);
        Assert.False(shell == null);
        Host.Frame(10);
        Assert.True(shell == null);
    }

    [Fact]
    public void MenuexitDamagesUpTheHierarchy()
    {
        var enemy = new GameObject("Enemy").AddComponent<DamageProbe>();
        var part = new GameObject("Part").AddComponent<menuexit>();
        part.transform.parent = enemy.transform;
        // The message is sent to the child. The damage reaches the parent's probe, which records
        // 500 in total.
        part.SendMessage("exitt");
        Assert.Equal(500f, enemy.total);
    }

    [Fact]
    public void BegunScalesItsInsetThenGrowsAndShrinks()
    {
        // At 960 by 640, every inset value is doubled: (10,20,30,40) becomes (20,40,60,80).
        Screen.width = 960; Screen.height = 640;
        var texture = Inset("Begun", new Rect(10, 20, 30, 40));
        texture.gameObject.AddComponent<Begun>();
        Host.Frame();
        Assert.Equal(new Rect(20, 40, 60, 80), texture.pixelInset);
        // The inset then grows by 300 in width and 200 in height, to 360 by 280, while keeping its
        // position. Fifteen frames later it shrinks back to the scaled 60 by 80.
        Host.Frame(115);
        Assert.Equal(new Rect(20, 40, 360, 280), texture.pixelInset);
        Host.Frame(15);
        Assert.Equal(new Rect(20, 40, 60, 80), texture.pixelInset);
    }

    [Fact]
    public void DisplayNormalScalesAndIsDraggedWhileOff()
    {
        Screen.width = 960; Screen.height = 640;
        var texture = Inset("Display", new Rect(10, 10, 50, 50));
        texture.gameObject.AddComponent<Display_Normal>();
        Host.Frame();
        Assert.Equal(new Rect(20, 20, 100, 100), texture.pixelInset);

        // When off is set, a touch makes the texture blue and moves its inset after the pointer at
        // (500,400).
        Display_Normal.off = true;
        Input.mousePosition = new Vector3(500, 400, 0);
        Input.Touch(TouchPhase.Began, new Vector2(50, 50));
        Host.Frame(2);
        Assert.Equal(Color.blue, texture.color);
        Assert.Equal(new Rect(200, 215, 100, 100), texture.pixelInset);

        // After the touch ends, the texture turns half-transparent grey and no longer follows the
        // mouse, so x stays at 200.
        Input.Touch(TouchPhase.Ended, new Vector2(50, 50));
        Host.Frame();
        Input.mousePosition = new Vector3(700, 400, 0);
        Host.Frame();
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), texture.color);
        Assert.Equal(200f, texture.pixelInset.x);
    }

    [Fact]
    public void GuiTextScalesItsOffset()
    {
        Screen.width = 960; Screen.height = 640;
        // The engine's GUIText and the game's own GUIText share a name. The engine type is written
        // out in full to keep them apart. The game script doubles the pixel offset at 960 by 640.
        var label = new GameObject("Label").AddComponent<UnityEngine.GUIText>();
        label.pixelOffset = new Vector2(10, 20);
        label.gameObject.AddComponent<GUIText>();
        Host.Frame();
        Assert.Equal(new Vector2(20, 40), label.pixelOffset);
    }

    [Fact]
    public void TestTouchTakesItsColourAndFollowsThePointer()
    {
        var pad = Inset("Pad", new Rect(0, 0, 100, 100));
        var touch = pad.gameObject.AddComponent<TestTouch>();
        touch.color = Color.red;
        // While a touch moves, the pad takes its configured colour and its inset follows the
        // pointer. When the touch ends, the pad returns to half-transparent grey.
        Input.mousePosition = new Vector3(300, 200, 0);
        Input.Touch(TouchPhase.Moved, new Vector2(50, 50));
        Host.Frame();
        Assert.Equal(Color.red, pad.color);
        Assert.Equal(new Rect(200, 175, 100, 100), pad.pixelInset);

        Input.Touch(TouchPhase.Ended, new Vector2(600, 600));
        Host.Frame();
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), pad.color);
    }

    [Fact]
    public void TouchFadesAlongSpeedBeginWhileItsButtonStays()
    {
        // Host.step is set to 1 here, in place of the default step the other timing tests rely on.
        Host.step = 1;
        var fading = Inset("Fading", new Rect(0, 0, 10, 10));
        var touch = fading.gameObject.AddComponent<Touch>();
        // The button inset starts overlapping the fading inset. The fading texture's alpha reaches
        // 0.8 and, after the button is moved clear at x 50, it holds at 0.8.
        touch.button = Inset("Button", new Rect(2, 0, 10, 10));
        Host.Frame(18);
        Assert.Equal(0.8f, fading.color.a, 4);
        touch.button.pixelInset = new Rect(50, 0, 10, 10);
        Host.Frame(20);
        Assert.Equal(0.8f, fading.color.a, 4);
    }

    [Theory]
    [InlineData(RuntimePlatform.WindowsWebPlayer, 999f)]
    [InlineData(RuntimePlatform.Android, 5f)]
    public void WebGameHidesItsTextureOnTheWebPlayer(RuntimePlatform platform, float y)
    {
        // On the web player the texture is moved to y 999, off screen. On Android its inset y
        // stays at 5.
        Application.platform = platform;
        var texture = Inset("Web", new Rect(5, 5, 10, 10));
        texture.gameObject.AddComponent<WebGame>();
        Host.Frame();
        Assert.Equal(y, texture.pixelInset.y);
    }
}
