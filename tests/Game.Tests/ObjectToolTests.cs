/*
 * Checks the tools that act on the aimed cube. The constructor builds a main camera at the origin,
 * a player, and a target tagged Object five units ahead. Each test adds one tool and drives it
 * with taps, slider moves, typed text or keypad clicks. It then asserts on the target's
 * components, transform, material, collider or body. A tap given a frame count above one runs that
 * many frames after the touch begins.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Group B: object tools acting on the aimed "Object" when their button is tapped.
public class ObjectToolTests : SceneTest
{
    /// <summary>
    /// Kept because some tests hand it to a tool's camera1 field and the Look_me test moves it.
    /// </summary>
    readonly Camera camera;
    readonly GameObject target;

    public ObjectToolTests()
    {
        camera = MainCamera();
        Player();
        // The camera sits at the origin looking along +z, so a cube at z 5 is what the tools aim
        // at unless a nearer one is added later.
        target = Target(new Vector3(0, 0, 5));
    }

    [Fact]
    public void ColorsTintsTheAimedObject()
    {
        var colors = Tool<Colors>();
        Host.Frame();
        // Sliders 0, 1 and 2 are expected to feed red, green and blue, giving (0.2, 0.4, 0.6) with
        // alpha 1.
        GUI.Slide(0, 0.2f); GUI.Slide(1, 0.4f); GUI.Slide(2, 0.6f);
        Host.Frame();
        Tap(colors.knopka, 2);

        Assert.True(target.GetComponent<Select_material>().on);
        Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 1f), target.renderer.material.color);
    }

    [Fact]
    public void CopyClonesTheAimedObjectAtSpawn()
    {
        var copy = Tool<Copy>();
        copy.spawn = new GameObject("Spawn").transform;
        copy.spawn.position = new Vector3(3, 0, 0);
        // Copy is driven by this Shot button carrying the ShotGui tag rather than by a knopka.
        var shot = Button("Shot", 0.5f, 0.1f, "ShotGui");
        Host.Frame();
        Tap(shot);

        // The clone is expected second in the result, placed at the spawn's (3, 0, 0).
        var objects = GameObject.FindGameObjectsWithTag("Object");
        Assert.Equal(2, objects.Length);
        Assert.Equal(new Vector3(3, 0, 0), objects[1].transform.position);
    }

    [Theory]
    [InlineData("Object", true)]
    [InlineData("Wall", false)]
    public void DestroRemovesOnlyObjects(string tag, bool gone)
    {
        target.tag = tag;
        Tap(Tool<Destro>().knopka);
        // Unity's overloaded equality reports a destroyed object as null, so a cube tagged Object
        // is removed and one tagged Wall survives.
        Assert.Equal(gone, target == null);
    }

    [Fact]
    public void IsTriggerFlipsTheCollider()
    {
        var tool = Tool<isTrigger>();
        // A second double-frame tap turns the trigger back off, so the tool toggles rather than
        // only setting.
        Tap(tool.knopka, 2);
        Assert.True(target.GetComponent<transform_obj>().isTriggers);
        Assert.True(target.collider.isTrigger);
        Tap(tool.knopka, 2);
        Assert.False(target.collider.isTrigger);
    }

    [Fact]
    public void ParentsMakesTheSecondAimedObjectAChildOfTheFirst()
    {
        var tool = Tool<Parents>();
        // The first tap only records the first pick: cusa counts 1 and nothing is parented yet.
        Tap(tool.knopka);
        Assert.Equal(1, tool.cusa);
        Assert.Null(target.transform.parent);

        // The first cube is moved off the aim line, so the new cube at z 4 becomes the second
        // pick. It must keep its world position once it is parented.
        target.transform.position = new Vector3(5, 0, 5);
        var child = Target(new Vector3(0, 0, 4));
        Tap(tool.knopka);
        Assert.Same(target.transform, child.transform.parent);
        Assert.Equal(new Vector3(0, 0, 4), child.transform.position);
    }

    [Fact]
    public void SetScaleObjectScalesByTheTypedNumbers()
    {
        Tool<SetScale_object>();
        var shot = Button("Shot", 0.5f, 0.1f, "ShotGui");
        Host.Frame();
        // Del clears the field, Y and Z pick the next field, so x, y and z receive 2, 3 and 4.
        Click("Del", "2", "Y", "Del", "3", "Z", "Del", "4");
        Tap(shot);
        Assert.Equal(new Vector3(2, 3, 4), target.transform.localScale);

        // Only X is cleared and retyped as 1.5, so y and z keep 3 and 4.
        Click("X", "Del", "1", ".", "5");
        Tap(shot);
        Assert.Equal(new Vector3(1.5f, 3, 4), target.transform.localScale);

        // A lone "." is not a number. The scale must stay unchanged and nothing may be logged.
        GUI.Type(0, ".");
        Host.Frame();
        Tap(shot);
        Assert.Equal(new Vector3(1.5f, 3, 4), target.transform.localScale);
        Assert.Empty(Host.Log);
    }

    [Fact]
    public void ShatterArmsOnDaerAndTheFunButtonDisarmsIt()
    {
        var shatter = new GameObject("GameObjects").AddComponent<Shatter>();
        var fun = new GameObject("Fun").AddComponent<ONoffc>();
        fun.qw = shatter;
        fun.knopka_fun = Button("Fun", 0.1f, 0.9f);
        var shot = Button("Shot", 0.5f, 0.1f, "ShotGui");
        // Daer arms the Shatter, and the next Shot tap adds the three shatter components to the
        // aimed cube.
        shatter.SendMessage("Daer");
        Tap(shot);
        Assert.NotNull(target.GetComponent<ShatterOnCollision>());
        Assert.NotNull(target.GetComponent<WorldUvMapper>());
        Assert.NotNull(target.GetComponent<ShatterTool>());

        // The Fun button clears ters. A cube nearer on the aim line then gets no ShatterTool from
        // the next shot.
        Tap(fun.knopka_fun);
        Assert.False(shatter.ters);
        var other = Target(new Vector3(0, 0, 4));
        Tap(shot);
        Assert.Null(other.GetComponent<ShatterTool>());
    }

    [Fact]
    public void LookMeKeepsTheObjectFacingTheCamera()
    {
        Tap(Tool<Look_me>().knopka);
        // Moving the camera sideways, the cube's forward must follow it within 1e-4 after one
        // frame.
        camera.transform.position = new Vector3(5, 0, 0);
        Host.Frame();
        Vector3 toCamera = (camera.transform.position - target.transform.position).normalized;
        Assert.True(Vector3.Distance(toCamera, target.transform.forward) < 1e-4f);
    }

    [Fact]
    public void RotateTurnsTheObjectEveryFrame()
    {
        var tool = Tool<Rotate>();
        tool.camera1 = camera;
        Host.Frame();
        // Angles 1, 2 and 3 are typed, but field 3 is still empty, so the tap must neither start
        // rotating nor log.
        Click("1", "Y", "2", "Z", "3");
        Tap(tool.knopka);
        Assert.False(target.GetComponent<transform_obj>().rotate_on);
        Assert.Empty(Host.Log);
        GUI.Type(3, "10");
        Host.Frame();
        Tap(tool.knopka, 2);
        Quaternion before = target.transform.rotation;
        Host.Frame();
        // Per-frame step is each typed angle times 10 times 0.02: 1 to 0.2, 2 to 0.4, 3 to 0.6.
        Quaternion step = Quaternion.Inverse(before) * target.transform.rotation;
        Assert.Equal(Quaternion.Euler(0.2f, 0.4f, 0.6f), step);
    }

    [Fact]
    public void TranslatesMovesTheObjectEveryFrame()
    {
        var tool = Tool<Translates>();
        Host.Frame();
        // With no values typed the tap must neither start moving nor log.
        Tap(tool.knopka);
        Assert.False(target.GetComponent<transform_obj>().translates);
        Assert.Empty(Host.Log);
        Click("1", "Y", "2", "Z", "3");
        Tap(tool.knopka, 2);
        Vector3 before = target.transform.position;
        Host.Frame();
        // Per-frame move is (1, 2, 3) times 0.02, i.e. (0.02, 0.04, 0.06).
        Assert.Equal(new Vector3(1, 2, 3) * 0.02f, target.transform.position - before);
    }

    [Fact]
    public void VelositySetsTheTypedVelocity()
    {
        var body = target.AddComponent<Rigidbody>();
        // Gravity is off so the velocity read back holds only the typed values.
        body.useGravity = false;
        var tool = Tool<Velosity>();
        tool.camera1 = camera;
        tool.gameobj = Button("Other", 0.1f, 0.5f);
        Host.Frame();
        // With empty fields the velocity stays zero and nothing is logged.
        Tap(tool.knopka);
        Assert.Equal(Vector3.zero, body.velocity);
        Assert.Empty(Host.Log);
        // Field 0 is expected to set x and field 1 to set z: "3" and "-2" give (3, 0, -2), and the
        // Other button is hidden.
        GUI.Type(0, "3"); GUI.Type(1, "-2");
        Host.Frame();
        Tap(tool.knopka);
        Assert.Equal(new Vector3(3, 0, -2), body.velocity);
        Assert.False(tool.gameobj.gameObject.activeSelf);
    }

    [Fact]
    public void RigidbodysscriptAddsAndRemovesOneRigidbody()
    {
        var on = target.AddComponent<Rigidbody_Obj>();
        var tool = new GameObject("Pick").AddComponent<Rigidbodysscript>();
        tool.pickButton = Button("Pick");
        // Three frames after the first tap add exactly one Rigidbody; a second tap removes it and
        // clears on.
        Tap(tool.pickButton, 3);
        Assert.True(on.on);
        Assert.Single(target.GetComponents(typeof(Rigidbody)));

        Tap(tool.pickButton, 2);
        Assert.False(on.on);
        Assert.Null(target.rigidbody);
    }

    [Fact]
    public void CarColorTintsTheAimedCar()
    {
        target.tag = "Car";
        var paint = target.AddComponent<Sel_mat_car>();
        paint.col = new GameObject("Body");
        paint.col.AddComponent<MeshRenderer>();
        var tool = Tool<Car_color>();
        Host.Frame();
        // Sliders 1, 0.5 and 0 are expected on the car body's renderer, not the cube's own.
        GUI.Slide(0, 1f); GUI.Slide(1, 0.5f); GUI.Slide(2, 0f);
        Host.Frame();
        Tap(tool.knopka, 2);
        Assert.Equal(new Color(1f, 0.5f, 0f, 1f), paint.col.renderer.material.color);
    }
}
