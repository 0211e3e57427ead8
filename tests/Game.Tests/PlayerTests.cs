/*
 * Checks sound tools, camera and time settings, and player movement. The constructor makes a main
 * camera and the player with its AudioSource. Walker adds a wide ground box and sets the player on
 * it with FirstPersonControl and a Joystick pad. Each test drives a tool or control by taps,
 * keypad clicks, typed text, raw touches or pad positions, then reads values back. Movement checks
 * compare against figures built from 0.02 per frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Group D: audio, camera settings and the player.
public class PlayerTests : SceneTest
{
    readonly Camera camera;
    readonly GameObject player;

    public PlayerTests()
    {
        camera = MainCamera();
        player = Player();
    }

    // A one-second sound under the temp folder, named so that Audio_Obj's default card folder
    // address leads to it.
    static string SoundFile(string name = "beep")
    {
        // The file goes to the temp folder and is overwritten on each call with the same name.
        string path = Path.Combine(Path.GetTempPath(), name + ".wav");
        // A 44-byte header followed by 8 data bytes; every byte not written stays zero.
        var wav = new byte[44 + 8];
        System.Text.Encoding.ASCII.GetBytes("RIFF").CopyTo(wav, 0);
        System.Text.Encoding.ASCII.GetBytes("WAVEfmt ").CopyTo(wav, 8);
        BitConverter.GetBytes(16).CopyTo(wav, 16);
        BitConverter.GetBytes(8).CopyTo(wav, 28);
        System.Text.Encoding.ASCII.GetBytes("data").CopyTo(wav, 36);
        BitConverter.GetBytes(8).CopyTo(wav, 40);
        File.WriteAllBytes(path, wav);
        // The returned text, not the path on disk, is what the tests type into the sound field or
        // assign to textFieldString1.
        return "../.." + Path.GetFullPath(path);
    }

    static GameObject Ground()
    {
        var ground = new GameObject("Ground");
        // A unit box collider centred at y -0.5 puts the ground's top at y 0, and the 100 scale
        // keeps walks on it.
        ground.transform.position = new Vector3(0, -0.5f, 0);
        ground.transform.localScale = new Vector3(100, 1, 100);
        ground.AddComponent<BoxCollider>();
        return ground;
    }

    // The player standing on the ground with FirstPersonControl and its move joystick.
    FirstPersonControl Walker()
    {
        Ground();
        player.transform.position = new Vector3(0, 1, 0);
        var control = player.AddComponent<FirstPersonControl>();
        var pad = Button("Pad", 0.15f, 0.15f);
        control.moveTouchPad = pad.gameObject.AddComponent<Joystick>();
        // Two frames run before returning, so tests start after the control's first updates.
        Host.Frame(2);
        return control;
    }

    [Fact]
    public void AudiooGivesTheAimedObjectItsSound()
    {
        var target = Target(new Vector3(0, 0, 5));
        var tool = new GameObject("Audio").AddComponent<Audioo>();
        tool.touchButton = Button("Add");
        string name = SoundFile();
        // While incar is true, the tap must not add an Audio_Obj to the cube.
        Setincar.incar = true;
        Host.Frame();
        GUI.Type(0, name);
        Tap(tool.touchButton);
        Assert.Null(target.GetComponent<Audio_Obj>());

        Setincar.incar = false;
        // With incar false, the tap plays the player's clip and adds Audio_Obj to the cube. The
        // clip loads over the next two frames.
        Tap(tool.touchButton);
        Assert.True(player.audio.isPlaying);
        var sound = target.GetComponent<Audio_Obj>();
        Assert.Equal("file:///mnt/sdcard/", sound.baseUrl);
        Host.Frame(2);
        Assert.Equal("beep", target.audio.clip.name);
        Assert.True(target.audio.isPlaying);

        // A second tap gives the object the newly typed sound.
        GUI.Type(0, SoundFile("boop"));
        Host.Frame();
        // Three frames after the tap let the newly typed sound replace the clip.
        Tap(tool.touchButton, 3);
        Assert.Equal("boop", target.audio.clip.name);
    }

    [Fact]
    public void LoopMakesTheObjectsSoundLoop()
    {
        var target = Target(new Vector3(0, 0, 5));
        target.AddComponent<Audio_Obj>().textFieldString1 = SoundFile();
        var tool = Tool<Loop>();
        Host.Frame();
        Assert.False(target.audio.loop);
        Tap(tool.knopka, 2);
        Assert.True(target.GetComponent<Audio_Obj>().loops);
        Assert.True(target.audio.loop);
    }

    [Theory]
    [InlineData(typeof(Pitch))]
    [InlineData(typeof(Volume))]
    public void KeypadSetsTheObjectsPitchOrVolume(Type type)
    {
        var target = Target(new Vector3(0, 0, 5));
        var source = target.AddComponent<AudioSource>();
        // One test body serves Pitch and Volume; Knopka reads the knopka button back by
        // reflection.
        var tool = Tool(type);
        Host.Frame();
        Click(".");
        Tap(Knopka(tool));
        // AudioSource pitch and volume default to 1, so a product of 1 means a lone "." changed
        // neither.
        Assert.Equal(1f, source.pitch * source.volume);
        Assert.False(player.audio.isPlaying);

        // Del clears the field and 0.5 is typed. Only the property the tool owns must become 0.5,
        // and the player's sound plays as confirmation.
        Click("Del", "0", ".", "5");
        Tap(Knopka(tool));
        Assert.Equal(0.5f, type == typeof(Pitch) ? source.pitch : source.volume);
        Assert.True(player.audio.isPlaying);
    }

    [Theory]
    [InlineData(typeof(Field), new[] { "Del", "Del", "9", "0" }, 90f, 500f, 1f)]
    [InlineData(typeof(Fars), new[] { "Del", "Del" }, 60f, 5f, 1f)]
    [InlineData(typeof(Game_time), new[] { "0", ".", "5" }, 60f, 500f, 0.5f)]
    public void CameraAndTimeSettingsReachTheCamera(Type type, string[] keys, float fieldOfView, float far, float timeScale)
    {
        // Tagged General_Function, as the camera tools look it up.
        new GameObject("General") { tag = "General_Function" }.AddComponent<General_Function>();
        var tool = Tool(type);
        Host.Frame();
        Click(keys);
        Tap(Knopka(tool), 2);
        Assert.Equal(fieldOfView, camera.fieldOfView);
        Assert.Equal(far, camera.farClipPlane);
        Assert.Equal(timeScale, Time.timeScale);
    }

    [Fact]
    public void JumpSetsTheJumpSpeedThePlayerJumpsAt()
    {
        var control = Walker();
        var tool = Tool<Jump>();
        Host.Frame();
        Click("6");
        Tap(tool.knopka);
        Assert.Equal(6f, control.jumpSpeed);

        control.jum = true;
        Host.Frame();
        // One frame after the jump starts, vertical velocity is 6 minus 9.81 times 0.02, i.e.
        // 5.8038, to three decimals.
        Assert.Equal(6f - 9.81f * 0.02f, player.GetComponent<CharacterController>().velocity.y, 3);
    }

    [Fact]
    public void SpeedPlayerSetsTheSpeedsThePlayerWalksAt()
    {
        var control = Walker();
        var tool = Tool<SpeedPlayer>();
        Host.Frame();
        Click("3");
        Tap(tool.knopka);
        // A single typed 3 sets forward, backward and sidestep speed alike.
        Assert.Equal(new[] { 3f, 3f, 3f }, new[] { control.forwardSpeed, control.backwardSpeed, control.sidestepSpeed });

        // Holding the stick fully left must give x velocity of minus the sidestep speed, -3.
        control.moveTouchPad.position = new Vector2(-1, 0);
        Host.Frame();
        Assert.Equal(-3f, player.GetComponent<CharacterController>().velocity.x, 3);
    }

    [Fact]
    public void FirstPersonControlWalksByTheStickAndJumps()
    {
        var control = Walker();
        GUITexture pad = control.moveTouchPad.guiTexture;
        Rect r = pad.GetScreenRect();
        Input.Touch(TouchPhase.Began, Centre(pad));
        Host.Frame();
        for (int i = 0; i < 10; i++)
        {
            // Dragging to the middle of the pad's top edge for ten frames holds the stick full
            // forward.
            Input.Touch(TouchPhase.Moved, new Vector2(r.x + r.width / 2, r.y + r.height));
            Host.Frame();
        }
        var character = player.GetComponent<CharacterController>();
        Assert.Equal(new Vector3(0, 0, control.forwardSpeed), character.velocity);
        // Ending the touch must stop the walk within two frames.
        Input.Touch(TouchPhase.Ended, Centre(pad));
        Host.Frame(2);
        Assert.Equal(Vector3.zero, character.velocity);

        // Ten frames of jum lift the player above 1.5. After 100 more it is grounded again at y 1.
        control.jum = true;
        Host.Frame(10);
        control.jum = false;
        Assert.True(player.transform.position.y > 1.5f);
        Host.Frame(100);
        Assert.True(character.isGrounded);
        Assert.Equal(1f, player.transform.position.y, 4);
    }

    [Fact]
    public void JumpButtonSetsJumAndDimsWhileHeld()
    {
        var control = Walker();
        var button = new GameObject("Jump").AddComponent<JumpButtonController>();
        button.jumpButton = Button("JumpButton", 0.9f, 0.3f);
        button.jumpEnabled = true;
        Host.Frame();
        Tap(button.jumpButton);
        Assert.True(control.jum);
        // While held the button dims to alpha 0.1 and the player's sound plays. A touch ending
        // elsewhere restores 0.5 and clears jum.
        Assert.Equal(0.1f, button.jumpButton.color.a);
        Assert.True(player.audio.isPlaying);

        Input.Touch(TouchPhase.Ended, new Vector2(10, 600));
        Host.Frame();
        Assert.False(control.jum);
        Assert.Equal(0.5f, button.jumpButton.color.a);
    }

    [Fact]
    public void ControlsWalksByTheLeftFingerAndTurnsByTheRight()
    {
        Ground();
        player.transform.position = new Vector3(0, 1, 0);
        var controls = player.AddComponent<controls>();
        controls.mcamera = camera.transform;
        controls.jumpButton = Button("Jump", 0.9f, 0.9f);
        Host.Frame(2);

        // Finger 0 starts at the left and finger 1 at the right, so the first walks and the second
        // turns.
        Input.Touch(TouchPhase.Began, new Vector2(100, 100), 0);
        Input.Touch(TouchPhase.Began, new Vector2(1000, 300), 1);
        Host.Frame();
        Input.Touch(TouchPhase.Moved, new Vector2(136, 100), 0);
        Input.Touch(TouchPhase.Moved, new Vector2(1020, 300), 1, new Vector2(20, 0));
        Host.Frame();

        // A 36-pixel drag gives 36 / 720 = 0.05, times 20, times 0.02, so 0.02 along x.
        Assert.Equal(36f / 720 * 20 * 0.02f, player.transform.position.x, 3);
        Assert.True(camera.transform.eulerAngles.y > 0.5f);
        Assert.True(player.transform.eulerAngles.y > 0.5f);

        // A finger resting on the jump button does not keep the walk finger from ending.
        Input.Touch(TouchPhase.Stationary, Centre(controls.jumpButton), 2);
        Input.Touch(TouchPhase.Ended, new Vector2(136, 100), 0);
        Host.Frame();
        // A new finger must walk again. This proves finger 0's end was handled despite finger 2 on
        // the jump button.
        Input.Touch(TouchPhase.Began, new Vector2(100, 100), 3);
        Host.Frame();
        Vector3 before = player.transform.position;
        Input.Touch(TouchPhase.Moved, new Vector2(136, 100), 3);
        Host.Frame();
        Assert.Equal(36f / 720 * 20 * 0.02f, (player.transform.position - before).magnitude, 3);

        // Without physics the walk is still a speed, moved over the frame time.
        controls.physicsenable = false;
        before = player.transform.position;
        Input.Touch(TouchPhase.Moved, new Vector2(136, 100), 3);
        Host.Frame();
        Assert.Equal(36f / 720 * 20 * 0.02f, (player.transform.position - before).magnitude, 3);
    }

    [Fact]
    public void WalkSoundPlaysWhileWalkingOnly()
    {
        player.AddComponent<CharacterController>();
        var walk = player.AddComponent<WalkSoundPlayer>();
        // 2205 samples at 44100 Hz make the step clip 0.05 seconds long.
        walk.walkSounds = new[] { AudioClip.Create("step", 2205, 1, 44100, false) };
        var control = Walker();
        // Standing still for 50 frames must play no step sound.
        Host.Frame(50);
        Assert.False(player.audio.isPlaying);

        control.moveTouchPad.position = new Vector2(0, 1);
        int steps = 0;
        // Counting frames with sound over 50 frames of walking; 6 to 12 playing frames is the
        // accepted step rate.
        for (int i = 0; i < 50; i++)
        {
            Host.Frame();
            if (player.audio.isPlaying) steps++;
        }
        Assert.InRange(steps, 6, 12);
    }

    [Fact]
    public void IdlegunPlaysTheWalkAnimationWhileWalking()
    {
        player.AddComponent<CharacterController>();
        var gun = new GameObject("Gun").AddComponent<Animation>();
        gun.AddClip(new AnimationClip { length = 0.5f }, "HS10_velosity");
        player.AddComponent<idlegun>().footstepObject = gun.gameObject;
        var control = Walker();
        Host.Frame(10);
        Assert.False(gun.isPlaying);
        control.moveTouchPad.position = new Vector2(0, 1);
        // Three frames of walking must start the HS10_velosity clip on the footstep object.
        Host.Frame(3);
        Assert.True(gun.IsPlaying("HS10_velosity"));
    }
}
