/*
 * Tests cameras and movement scripts by building game objects in code, setting axes, touches,
 * acceleration or a joystick, advancing frames with Host.Frame and checking the resulting
 * transforms, clip depth or shown text. Each frame drives every script once. The FPS check and the
 * move test (three units in 50 frames, named per second) point to 50 frames a second.
 */
using System;
using UnityEngine;
using Xunit;

// Group G: cameras and movement.
public class CameraTests : SceneTest
{
    /// <summary>
    /// Builds a Joystick whose position is set directly, so the tests feed stick input without
    /// touches.
    /// </summary>
    static Joystick Stick(Vector2 position)
    {
        var stick = Button("Stick", 0.15f, 0.15f).gameObject.AddComponent<Joystick>();
        stick.position = position;
        return stick;
    }

    [Fact]
    public void CameraFpsPitchesWithinItsLimitAndBobs()
    {
        var head = new GameObject("Head");
        head.transform.localPosition = new Vector3(0, 1, 0);
        var fps = head.AddComponent<Camera_FPS>();
        fps.rotationLimit = new Vector2(30, -30);
        // One frame of Mouse Y at 1 pitches the head by 12 degrees. Five more frames would reach
        // 72 degrees, so the -30 afterwards shows the rotation limit clamping it. The position
        // stays at (0, 1, 0) while there is no movement input.
        Input.Axis("Mouse Y", 1);
        Host.Frame();
        Assert.Equal(Quaternion.AngleAxis(-12, Vector3.right), head.transform.localRotation);
        Assert.Equal(new Vector3(0, 1, 0), head.transform.localPosition);
        Host.Frame(5);
        Assert.Equal(Quaternion.AngleAxis(-30, Vector3.right), head.transform.localRotation);

        Input.Axis("Vertical", 1);
        Host.Frame();
        float t = Time.time;
        // With Vertical at 1 the head bobs around its start: 0.2 sideways on a cosine of five
        // times the time and 0.3 up on a sine of ten times the time.
        var bob = new Vector3(0.2f * Mathf.Sin(t * 5 + Mathf.PI / 2), 1 + 0.3f * Mathf.Sin(t * 10), 0);
        Assert.Equal(bob, head.transform.localPosition);
    }

    [Fact]
    public void CamerasBobsFromTheStickOrTheAxes()
    {
        var head = new GameObject("Head");
        var bobber = head.AddComponent<Cameras>();
        bobber.headBobDistance = new Vector2(0.2f, 0.3f);
        bobber.moveTouchPad = Stick(new Vector2(0, 0.5f));
        Host.Frame();
        float t = Time.time;
        // The stick's 0.5 scales both bob distances: 0.2 becomes 0.1 and 0.3 becomes 0.15.
        Assert.Equal(new Vector3(0.1f * Mathf.Sin(t * 5 + Mathf.PI / 2), 0.15f * Mathf.Sin(t * 10), 0), head.transform.localPosition);

        bobber.moveTouchPad.position = Vector2.zero;
        // With the stick back at zero, the Horizontal axis gives the full distances.
        Input.Axis("Horizontal", 1);
        Host.Frame();
        t = Time.time;
        Assert.Equal(new Vector3(0.2f * Mathf.Sin(t * 5 + Mathf.PI / 2), 0.3f * Mathf.Sin(t * 10), 0), head.transform.localPosition);
    }

    [Theory]
    [InlineData(typeof(CameraSway))]
    [InlineData(typeof(Test))]
    public void SwayGoesAgainstTheInputWithinMaxAmount(Type type)
    {
        var weapon = new GameObject("Weapon");
        weapon.transform.localPosition = new Vector3(1, 1, 1);
        var sway = weapon.AddComponent(type);
        type.GetField("amount").SetValue(sway, 0.1f);
        if (type == typeof(CameraSway)) ((CameraSway)sway).moveTouchPad = Stick(new Vector2(1, -0.2f));
        Input.Axis("Mouse X", 1);
        Input.Axis("Mouse Y", -0.2f);
        Host.Frame(300);
        // After 300 frames the sway has settled against the input. Mouse X at 1 moves x down to
        // 0.97, Mouse Y at -0.2 moves y up to 1.02, and z is unchanged.
        Assert.True(Vector3.Distance(new Vector3(0.97f, 1.02f, 1), weapon.transform.localPosition) < 1e-4f);
    }

    [Fact]
    public void OrbitCameraOrbitsItsTargetByTouchAndMouse()
    {
        var orbit = new GameObject("Camera").AddComponent<OrbitCamera>();
        orbit.target = new GameObject("Target").transform;
        orbit.target.position = new Vector3(1, 0, 1);
        orbit.shoot = new GameObject("Shoot").transform;
        Host.Frame();
        // A touch moved 10 pixels turns the orbit to 25 degrees of yaw. Mouse X at 1 then adds 2.5
        // more.
        Input.Touch(TouchPhase.Moved, new Vector2(600, 300), 0, new Vector2(10, 0));
        Host.Frame();
        Assert.Equal(25f, orbit.transform.eulerAngles.y, 3);
        Input.Axis("Mouse X", 1);
        Host.Frame();
        Assert.Equal(27.5f, orbit.transform.eulerAngles.y, 3);
        Assert.Equal(5f, Vector3.Distance(orbit.transform.position, orbit.target.position), 4);
        Assert.Equal(orbit.target.position, orbit.transform.position + orbit.transform.forward * 5);
        // The shoot transform's yaw is the camera's minus 90, wrapped to 0-360: 27.5 - 90 + 360 =
        // 297.5.
        Assert.Equal(27.5f - 90 + 360, orbit.shoot.eulerAngles.y, 3);
    }

    [Fact]
    public void TouchCameraControllerShowsFpsAndTurnsOnARightDrag()
    {
        var view = new GameObject("View").AddComponent<TouchCameraController>();
        view.player = new GameObject("Player").transform;
        view.mcamera = new GameObject("Camera").transform;
        Host.Frame(300);
        Assert.Contains("FPS: 50", GUI.Shown);
        Assert.Equal(270f, view.mcamera.eulerAngles.y, 2);

        // A drag on the left side of the screen, x 100 to 120, leaves the view at 270 degrees.
        Input.Touch(TouchPhase.Began, new Vector2(100, 300));
        Host.Frame();
        Input.Touch(TouchPhase.Moved, new Vector2(120, 300), 0, new Vector2(20, 0));
        Host.Frame(100);
        Assert.Equal(270f, view.mcamera.eulerAngles.y, 2);

        // A drag on the right side, x 1000 to 1020, turns both camera and player from 270 to 274
        // degrees.
        Input.Touch(TouchPhase.Began, new Vector2(1000, 300));
        Host.Frame();
        Input.Touch(TouchPhase.Moved, new Vector2(1020, 300), 0, new Vector2(20, 0));
        Host.Frame(300);
        Assert.Equal(274f, view.mcamera.eulerAngles.y, 2);
        Assert.Equal(274f, view.player.eulerAngles.y, 2);
    }

    [Theory]
    [InlineData(typeof(FollowTransform), "targetTransform")]
    [InlineData(typeof(SkyFollower), "player")]
    public void FollowersFollowTheirTarget(Type type, string field)
    {
        var target = new GameObject("Target").transform;
        target.rotation = Quaternion.Euler(0, 90, 0);
        var follower = new GameObject("Follower").AddComponent(type);
        type.GetField(field).SetValue(follower, target);
        if (follower is FollowTransform f) f.faceForward = true;
        Host.Frame();
        target.position = new Vector3(3, 4, 5);
        Host.Frame();
        Assert.Equal(target.position, follower.transform.position);
        // Both followers copy the target's position. Only FollowTransform with faceForward also
        // takes the target's 90-degree facing, so the SkyFollower's forward must differ.
        Assert.Equal(follower is FollowTransform, follower.transform.forward == target.forward);
    }

    [Fact]
    public void RollABallRollsWhereItIsTilted()
    {
        var ball = new GameObject("Ball");
        ball.AddComponent<BoxCollider>();
        var roll = ball.AddComponent<RollABall>();
        roll.speed = 500;
        ball.rigidbody.useGravity = false;
        // Tilting along x rolls the ball along +z, leaves x at 0 and turns the ball about x.
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Host.Frame(20);
        Assert.True(ball.transform.position.z > 0.1f);
        Assert.Equal(0f, ball.transform.position.x);
        Assert.True(ball.transform.eulerAngles.x > 5f);
    }

    [Fact]
    public void RotatorTurnsAboutX()
    {
        var spinner = new GameObject("Spinner").AddComponent<Rotator>();
        Host.Frame(25);
        Assert.Equal(10f, spinner.transform.eulerAngles.x, 3);
    }

    [Fact]
    public void TestscriptMovesThreeUnitsASecond()
    {
        var mover = new GameObject("Mover");
        mover.AddComponent<Rigidbody>().useGravity = false;
        mover.AddComponent<TESTSCRIPT>();
        Host.Frame(50);
        Assert.Equal(3f, mover.transform.position.x, 3);
    }

    [Fact]
    public void ObliqueNearClipsTheNearPlaneToThePlane()
    {
        var camera = MainCamera(new Vector3(0, 2, 0));
        camera.transform.rotation = Quaternion.Euler(30, 0, 0);
        var oblique = camera.gameObject.AddComponent<ObliqueNear>();
        oblique.plane = new GameObject("Water").transform;
        Host.Frame();
        // Both points lie on the water plane at y = 0. A clip depth of -1 shows the near clip
        // plane passes through them.
        foreach (var p in new[] { new Vector3(0, 0, 5), new Vector3(2, 0, 8) })
        {
            Vector3 v = camera.worldToCameraMatrix.MultiplyPoint(p);
            Vector4 clip = camera.projectionMatrix * new Vector4(v.x, v.y, v.z, 1);
            Assert.Equal(-1f, clip.z / clip.w, 3);
        }
    }
}
