using UnityEngine;
using System.Collections;

/// <summary>
/// Trigger that shows the enter button while the player is inside it. It swaps the on-foot
/// interface for the driving interface and back.
/// </summary>
public class Setincar : MonoBehaviour
{
  public GUITexture enterButton;
  public GUITexture exitButton;
  public GameObject Player1;
  public Camera carCamera;
  public GUITexture accelerateButton;
  public GUITexture brakeButton;
  public GUITexture wheelLeftButton;
  public GUITexture wheelRightButton;
  public GUITexture hornButton;
  public bool isDriving;

  public GameObject dual;
  public GameObject funObject;
  public GameObject Shoot;
  public GameObject Smena;

  public bool canExit;
  public GameObject carObject;

  public static bool incar;

  void  Start  (){
    Player1 = GameObject.FindGameObjectWithTag("Player") ;
    dual = GameObject.FindGameObjectWithTag("Dual");
    funObject = GameObject.FindGameObjectWithTag("Functions");
    Shoot = GameObject.FindGameObjectWithTag("ShotGui");
    Smena = GameObject.FindGameObjectWithTag("Smena");

    // GUITexture positions are in 0–1 viewport units, so y = 5 keeps a button off screen. All
    // driving buttons start hidden.
    int knopkaVelX = 5;
    Vector3 position = enterButton.transform.position;
    position.y = knopkaVelX;
    enterButton.transform.position = position;
    knopkaVelX = 5;
    Vector3 positionexit = exitButton.transform.position;
    positionexit.y = knopkaVelX;
    exitButton.transform.position = positionexit;
    int accVelX = 5;
    Vector3 posacc = accelerateButton.transform.position;
    posacc.y = accVelX;
    accelerateButton.transform.position = posacc;
    int brkVelX = 5;
    Vector3 posbrk = brakeButton.transform.position;
    posbrk.y = brkVelX;
    brakeButton.transform.position = posbrk;
    int whlVelX = 5;
    Vector3 poswhl = wheelLeftButton.transform.position;
    poswhl.y = whlVelX;
    wheelLeftButton.transform.position = poswhl;
    int whl2VelX = 5;
    Vector3 poswhl2 = wheelRightButton.transform.position;
    poswhl2.y = whl2VelX;
    wheelRightButton.transform.position = poswhl2;
    carCamera.active = false;
  }

  /// <summary>
  /// Runs on every physics step while the player overlaps, showing the enter button at y = 0.5. The
  /// F-key path does not set incar or ONOFF.Carr and does not move any buttons.
  /// </summary>
  void OnTriggerStay(Collider other){
    if(other.tag == "Player" ){
      float scaryy = 0.5f;
      Vector3 oposition = enterButton.transform.position;
      oposition.y = scaryy;
      enterButton.transform.position = oposition;
      if(Input.GetKeyDown (KeyCode.F))
      {
        Player1.SetActiveRecursively(false);
        carCamera.active = true;
        carObject.GetComponent<VehicleBehaviourScript>().oncar = true;
        StartCoroutine(WaitAndEnableExit());
      }
    }
  }

  /// <summary>
  /// Any collider leaving hides the enter button, not just the player.
  /// </summary>
  void OnTriggerExit(Collider other){
    int knopkaVelX = 5;
    Vector3 position = enterButton.transform.position;
    position.y = knopkaVelX;
    enterButton.transform.position = position;
  }

  void Update  (){
    // Default value so the exit check below compiles when there are no touches. That check tests
    // touchCount first.
    UnityEngine.Touch touch = default(UnityEngine.Touch);
    if (Input.touchCount > 0) {
      touch = Input.touches[0];
      if (touch.phase == TouchPhase.Began && enterButton.HitTest(touch.position)){

        incar = true;
        // Carr makes ONOFF disable the building scripts every frame until exit.
        ONOFF.Carr = true;

        // The dual, Functions, ShotGui and Smena groups are pushed off screen with y = 5.
        int j2var = 5;
        Vector3 j2position = dual.transform.position;
        j2position.y = j2var;
        dual.transform.position = j2position;
        j2var = 5;
        Vector3 j2poposition = funObject.transform.position;
        j2poposition.y = j2var;
        funObject.transform.position = j2poposition;
        j2var = 5;
        Vector3 position = Shoot.transform.position;
        position.y = j2var;
        Shoot.transform.position = position;
        j2var = 5;
        Vector3 position1 = Smena.transform.position;
        position1.y = j2var;
        Smena.transform.position = position1;

        // Deactivates the player and all its children; the exit path reactivates them.
        Player1.SetActiveRecursively(false);

        float j3var = 5;
        Vector3 j3position = enterButton.transform.position;
        j3position.y = j3var;
        enterButton.transform.position = j3position;
        j3var = 0.5f;
        Vector3 j3position2 = exitButton.transform.position;
        j3position2.y = j3var;
        exitButton.transform.position = j3position2;

        float knopkaVelX = 0.5f;
        Vector3 position7 = accelerateButton.transform.position;
        position7.y = knopkaVelX;
        accelerateButton.transform.position = position7;
        carCamera.active = true;
        knopkaVelX = 0.5f;
        Vector3 position8 = brakeButton.transform.position;
        position8.y = knopkaVelX;
        brakeButton.transform.position = position8;
        knopkaVelX = 0.5f;
        Vector3 position9 = wheelLeftButton.transform.position;
        position9.y = knopkaVelX;
        wheelLeftButton.transform.position = position9;
        knopkaVelX = 0.5f;
        Vector3 position10 = wheelRightButton.transform.position;
        position10.y = knopkaVelX;
        wheelRightButton.transform.position = position10;

        // canExit stays false until the coroutine ends, so the tap that entered cannot also hit
        // the exit button just shown.
        carObject.GetComponent<VehicleBehaviourScript>().oncar = true;
        StartCoroutine(WaitAndEnableExit());
      }
    }
    // touch is the first touch read above, so only that finger can press exit.
    if(Input.touchCount > 0 && touch.phase == TouchPhase.Began &&
       exitButton.HitTest(touch.position) && canExit){
         incar = false;
         ONOFF.Carr = false;
         // The groups return to fixed y values, not to wherever they were before entering.
         float j1var = 0;
         Vector3 j1position = dual.transform.position;
         j1position.y = j1var;
         dual.transform.position = j1position;
         j1var = 14.17716f;
         Vector3 j1poposition = funObject.transform.position;
         j1poposition.y = j1var;
         funObject.transform.position = j1poposition;
         j1var = 0.5f;
         Vector3 position2 = Shoot.transform.position;
         position2.y = j1var;
         Shoot.transform.position = position2;
         j1var = 0.5f;
         Vector3 position3 = Smena.transform.position;
         position3.y = j1var;
         Smena.transform.position = position3;
         Player1.SetActiveRecursively(true);
         // The player reappears at this trigger object's position.
         Player1.transform.position = transform.position;
         int knopkaitVelX2 = 5;
         Vector3 position12 = exitButton.transform.position;
         position12.y = knopkaitVelX2;
         exitButton.transform.position = position12;
         knopkaitVelX2 = 5;
         Vector3 position13 = accelerateButton.transform.position;
         position13.y = knopkaitVelX2;
         accelerateButton.transform.position = position13;
         carCamera.active = false;

         knopkaitVelX2 = 5;
         Vector3 position14 = brakeButton.transform.position;
         position14.y = knopkaitVelX2;
         brakeButton.transform.position = position14;

         knopkaitVelX2 = 5;
         Vector3 position15 = wheelLeftButton.transform.position;
         position15.y = knopkaitVelX2;
         wheelLeftButton.transform.position = position15;

         knopkaitVelX2 = 5;
         Vector3 position16 = wheelRightButton.transform.position;
         position16.y = knopkaitVelX2;
         wheelRightButton.transform.position = position16;

         carObject.GetComponent<VehicleBehaviourScript>().oncar = false;
         // Cleared so that exiting again needs a new entry and a new 0.5 s wait.
         canExit = false;
       }
       // Keyboard exit restores only the player, the camera and the vehicle flag, and clears Carr.
       // Button positions and incar are left unchanged.
       if(Input.GetKeyDown (KeyCode.F) && canExit){
         ONOFF.Carr = false;
         Player1.SetActiveRecursively(true);
         Player1.transform.position = transform.position;
         carCamera.active = false;
         canExit = false;
         carObject.GetComponent<VehicleBehaviourScript>().oncar = false;
       }
  }

  /// <summary>
  /// Delays enabling exit by 0.5 s after entering.
  /// </summary>
  IEnumerator WaitAndEnableExit()
  {
    yield return new WaitForSeconds (0.5f);
    canExit = true;
  }
}
