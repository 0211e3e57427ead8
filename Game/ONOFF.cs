/*
 * Switches off a fixed set of editing and effect scripts, and repositions two touch buttons. While
 * the static Carr flag is true, these scripts are disabled every frame. Setincar sets Carr when
 * the car is entered and clears it on leaving. A first-finger press on funButton disables the same
 * set once. Presses on knopka_game or funButton move that button to height 0.6, and a knopka_game
 * press also disables the Smenagun script. SetButtonsActive and SetFunButtonActive turn buttons
 * back on.
 */
using UnityEngine;

public class ONOFF : MonoBehaviour
{
  public GUITexture knopka_game;
  public GUITexture knopka_smena;
  public Smenagun knopka_smena_sc;
  public GUITexture funButton;
  public isTrigger isTrigger;
  public Audioo Audioo;
  public Loop Loop;
  public Pitch Pitch;
  public Volume Volume;
  public Jump Jump;
  public SpeedPlayer SpeedPlayer;
  public Destro Destro;
  public Physics_material Physics_material;
  public Look_me Lookme;
  public Rotate Rotate;
  public Translates Translates;
  public Velosity Velosity;
  public Field fieldScript;
  public Game_time Game_time;
  public Wood Wood;
  public Brick Brick;
  public Marble Marble;
  public Floor Floor;
  public ShootTerrain ShootTerrain;
  public Colors Colors;
  public Set settingsScript;
  public SetScale_object SetScale_object;
  public Copy Copy;
  public Car_color Car_color;
  public AddPoint Add_Point;
  public ColorSun ColorSun;
  public Intersity Intersity;

  /// <summary>
  /// Carr is shared by all instances. Because it is checked every frame, any of these scripts
  /// turned back on elsewhere is switched off again on the next frame while Carr holds.
  /// </summary>
  public static bool Carr;

  public FogColor FogColor;
  public FogDensity FogDensity;
  public Fars Fars;
  public Import_Material Import_Material;
  public MineCraftDo cube;
  public Concrete Concrete;
  public Ornam Ornam;
  public Roads Roads;
  public Painting Painting;
  public Rock Rock;

  void  Start  (){}

  void  Update  (){
    if (Carr) {
      isTrigger.enabled = false;
      Audioo.enabled = false;
      Loop.enabled = false;
      Pitch.enabled = false;
      Volume.enabled = false;
      Jump.enabled = false;
      SpeedPlayer.enabled = false;
      Destro.enabled = false;
      Physics_material.enabled = false;
      Lookme.enabled = false;
      Game_time.enabled = false;
      Rotate.enabled = false;
      fieldScript.enabled = false;
      Translates.enabled = false;
      Wood.enabled = false;
      Brick.enabled = false;
      Marble.enabled = false;
      Add_Point.enabled = false;
      ColorSun.enabled = false;
      Intersity.enabled = false;
      Floor.enabled = false;
      ShootTerrain.enabled = false;
      Colors.enabled = false;
      settingsScript.enabled = false;
      SetScale_object.enabled = false;
      Copy.enabled = false;
      Car_color.enabled = false;
      FogColor.enabled = false;
      FogDensity.enabled = false;
      Fars.enabled = false;
      Import_Material.enabled = false;
      cube.enabled = false;
      Concrete.enabled = false;
      Ornam.enabled = false;
      Painting.enabled = false;
      Roads.enabled = false;
      Rock.enabled = false;
    }
    // Only the first touch is checked for the fun button here.
    if (Input.touchCount > 0) {
      UnityEngine.Touch touch = Input.touches[0];
      // This disables the same scripts as the Carr branch, in a different order. Here it happens
      // once per press instead of every frame.
      if (touch.phase == TouchPhase.Began && funButton.HitTest(touch.position)) {
        isTrigger.enabled = false;
        Audioo.enabled = false;
        Loop.enabled = false;
        Pitch.enabled = false;
        Volume.enabled = false;
        Jump.enabled = false;
        SpeedPlayer.enabled = false;
        Destro.enabled = false;
        Physics_material.enabled = false;
        Lookme.enabled = false;
        Game_time.enabled = false;
        Rotate.enabled = false;
        fieldScript.enabled = false;
        Translates.enabled = false;
        Wood.enabled = false;
        Brick.enabled = false;
        Marble.enabled = false;
        Floor.enabled = false;
        ShootTerrain.enabled = false;
        Colors.enabled = false;
        settingsScript.enabled = false;
        SetScale_object.enabled = false;
        Copy.enabled = false;
        Car_color.enabled = false;
        FogColor.enabled = false;
        Add_Point.enabled = false;
        ColorSun.enabled = false;
        Intersity.enabled = false;
        FogDensity.enabled = false;
        Fars.enabled = false;
        Import_Material.enabled = false;
        cube.enabled = false;
        Concrete.enabled = false;
        Ornam.enabled = false;
        Painting.enabled = false;
        Roads.enabled = false;
        Rock.enabled = false;
      }
    }
    int touchCount = Input.touchCount;
    // Every touch is scanned here, not only the first, so a press by a later finger also counts.
    // GUITexture positions are viewport units, so y = 0.6 sits a little above mid-screen.
    for (int j = 0; j < touchCount; j++) {
      UnityEngine.Touch touch = Input.GetTouch(j);
      if (touch.phase == TouchPhase.Began && knopka_game.HitTest(touch.position)) {
        Vector3 position = knopka_game.transform.position;
        position.y = 0.6f;
        knopka_game.transform.position = position;
        // SetButtonsActive(true) is what turns this script back on in this class.
        knopka_smena_sc.enabled = false;
      }
    }
    int Count = Input.touchCount;
    // funButton is checked again across all touches. A first-finger press both disables the
    // scripts above and moves the button, while a press by a later finger only moves it.
    for (int u = 0; u < Count; u++) {
      UnityEngine.Touch touch = Input.GetTouch(u);
      if (touch.phase == TouchPhase.Began && funButton.HitTest(touch.position)) {
        Vector3 position = funButton.transform.position;
        position.y = 0.6f;
        funButton.transform.position = position;
      }
    }
  }

  public void SetButtonsActive(bool active)
  {
    // Only true has an effect; false leaves the buttons as they are.
    if (active) {
      knopka_game.enabled = true;
      knopka_smena.enabled = true;
      knopka_smena_sc.enabled = true;
    }
  }

  public void  SetFunButtonActive  (bool active )
  {
    // Passing false leaves funButton unchanged.
    if(active)
      funButton.enabled = true;
  }
}
