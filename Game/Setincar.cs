/*
 * Moves the player between walking and driving a car. Buttons are shown or hidden through their
 * viewport height: 0.5 is on-screen, while 5 is far outside the 0 to 1 range, so the texture
 * cannot be seen. Entering deactivates the player, turns on the car camera and the vehicle's oncar
 * flag, and starts a half-second timer. Only after that timer may the exit button or F leave the
 * car. Entry happens by a first-finger press on the enter button, or by F while the player is
 * inside the trigger. The enter button also sets the static incar flag and ONOFF.Carr, and the
 * exit button clears both.
 */
using UnityEngine;
using System.Collections;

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
    // These tag lookups overwrite any references set in the Inspector, so objects with these tags
    // must exist when the scene starts.
    Player1 = GameObject.FindGameObjectWithTag("Player") ;
    dual = GameObject.FindGameObjectWithTag("Dual");
    funObject = GameObject.FindGameObjectWithTag("Functions");
    Shoot = GameObject.FindGameObjectWithTag("ShotGui");
    Smena = GameObject.FindGameObjectWithTag("Smena");

    // Every driving button starts hidden; hornButton is never moved by this class.
    Vector3 position = enterButton.transform.position;
    position.y = 5;
    enterButton.transform.position = position;
    Vector3 positionexit = exitButton.transform.position;
    positionexit.y = 5;
    exitButton.transform.position = positionexit;
    Vector3 posacc = accelerateButton.transform.position;
    posacc.y = 5;
    accelerateButton.transform.position = posacc;
    Vector3 posbrk = brakeButton.transform.position;
    posbrk.y = 5;
    brakeButton.transform.position = posbrk;
    Vector3 poswhl = wheelLeftButton.transform.position;
    poswhl.y = 5;
    wheelLeftButton.transform.position = poswhl;
    Vector3 poswhl2 = wheelRightButton.transform.position;
    poswhl2.y = 5;
    wheelRightButton.transform.position = poswhl2;
    carCamera.active = false;
  }

  /// <summary>
  /// This runs each physics step while a collider overlaps the trigger, so the enter button stays
  /// visible while the player is inside. Entering with F skips the button moves and the incar and
  /// Carr flags that the touch path sets.
  /// </summary>
  void OnTriggerStay(Collider other){
    if(other.tag == "Player" ){
      Vector3 position = enterButton.transform.position;
      position.y = 0.5f;
      enterButton.transform.position = position;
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
  /// The enter button is hidden when any collider leaves, not only the player.
  /// </summary>
  void OnTriggerExit(Collider other){
    Vector3 position = enterButton.transform.position;
    position.y = 5;
    enterButton.transform.position = position;
  }

  void Update  (){
    // If there are no touches, touch keeps its default value; the exit check below tests
    // touchCount before reading it.
    UnityEngine.Touch touch = default(UnityEngine.Touch);
    if (Input.touchCount > 0) {
      touch = Input.touches[0];
      // The enter button is off-screen unless the player is inside the trigger, so a press can
      // only land here from within it.
      if (touch.phase == TouchPhase.Began && enterButton.HitTest(touch.position)){

        incar = true;
        // With Carr set, ONOFF keeps its editing scripts disabled for the whole drive.
        ONOFF.Carr = true;

        Vector3 dualPosition = dual.transform.position;
        dualPosition.y = 5;
        dual.transform.position = dualPosition;
        Vector3 funPosition = funObject.transform.position;
        funPosition.y = 5;
        funObject.transform.position = funPosition;
        Vector3 shootPosition = Shoot.transform.position;
        shootPosition.y = 5;
        Shoot.transform.position = shootPosition;
        Vector3 smenaPosition = Smena.transform.position;
        smenaPosition.y = 5;
        Smena.transform.position = smenaPosition;

        // Deactivating the player stops its scripts and components until the exit path reactivates
        // it.
        Player1.SetActiveRecursively(false);

        Vector3 enterPosition = enterButton.transform.position;
        enterPosition.y = 5;
        enterButton.transform.position = enterPosition;
        Vector3 exitPosition = exitButton.transform.position;
        exitPosition.y = 0.5f;
        exitButton.transform.position = exitPosition;

        Vector3 acceleratePosition = accelerateButton.transform.position;
        acceleratePosition.y = 0.5f;
        accelerateButton.transform.position = acceleratePosition;
        carCamera.active = true;
        Vector3 brakePosition = brakeButton.transform.position;
        brakePosition.y = 0.5f;
        brakeButton.transform.position = brakePosition;
        Vector3 wheelLeftPosition = wheelLeftButton.transform.position;
        wheelLeftPosition.y = 0.5f;
        wheelLeftButton.transform.position = wheelLeftPosition;
        Vector3 wheelRightPosition = wheelRightButton.transform.position;
        wheelRightPosition.y = 0.5f;
        wheelRightButton.transform.position = wheelRightPosition;

        carObject.GetComponent<VehicleBehaviourScript>().oncar = true;
        // canExit is still false at this point, so the exit checks in this same frame cannot fire;
        // the coroutine allows exit after 0.5 s.
        StartCoroutine(WaitAndEnableExit());
      }
    }
    // This reuses the first touch read above.
    if(Input.touchCount > 0 && touch.phase == TouchPhase.Began &&
       exitButton.HitTest(touch.position) && canExit){
         incar = false;
         ONOFF.Carr = false;
         Vector3 dualPosition = dual.transform.position;
         dualPosition.y = 0;
         dual.transform.position = dualPosition;
         Vector3 funPosition = funObject.transform.position;
         // dual goes back to 0 and the Functions object to a fixed height of 14.17716, not to a
         // saved position.
         funPosition.y = 14.17716f;
         funObject.transform.position = funPosition;
         Vector3 shootPosition = Shoot.transform.position;
         shootPosition.y = 0.5f;
         Shoot.transform.position = shootPosition;
         Vector3 smenaPosition = Smena.transform.position;
         smenaPosition.y = 0.5f;
         Smena.transform.position = smenaPosition;
         Player1.SetActiveRecursively(true);
         // The player reappears at this trigger object's position, not where it stood when it got
         // in.
         Player1.transform.position = transform.position;
         Vector3 exitPosition = exitButton.transform.position;
         exitPosition.y = 5;
         exitButton.transform.position = exitPosition;
         Vector3 acceleratePosition = accelerateButton.transform.position;
         acceleratePosition.y = 5;
         accelerateButton.transform.position = acceleratePosition;
         carCamera.active = false;

         Vector3 brakePosition = brakeButton.transform.position;
         brakePosition.y = 5;
         brakeButton.transform.position = brakePosition;

         Vector3 wheelLeftPosition = wheelLeftButton.transform.position;
         wheelLeftPosition.y = 5;
         wheelLeftButton.transform.position = wheelLeftPosition;

         Vector3 wheelRightPosition = wheelRightButton.transform.position;
         wheelRightPosition.y = 5;
         wheelRightButton.transform.position = wheelRightPosition;

         carObject.GetComponent<VehicleBehaviourScript>().oncar = false;
         // canExit is cleared, so each new entry must wait for the timer again.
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

  IEnumerator WaitAndEnableExit()
  {
    // WaitForSeconds uses scaled time, so a time scale of zero holds the exit closed.
    yield return new WaitForSeconds (0.5f);
    canExit = true;
  }
}
