/*
 * Turns touch drags that begin on the right two-thirds of the screen, below its top 70 pixels,
 * into target yaw and pitch. Each OnGUI call eases the camera toward them and the player toward
 * the same yaw at a fixed pitch. It also draws debug labels and an FPS figure averaged over
 * updateInterval.
 */
using UnityEngine;
[System.Serializable]

public class TouchCameraController : MonoBehaviour {

    public GUIStyle mainstyle=new GUIStyle();
    public float updateInterval=1.0f;
	public Transform player;
	public Transform mcamera;
	public Transform playermodel;
	bool cameramoved=false;


	float accum;
	
	int frames;

	 float timeleft;

	float nfps;


	/// <summary>
	/// cy and cx are the target yaw and pitch in degrees.
	/// </summary>
	float cy=270f;
	float cx=0f;

	public void Update(){
		timeleft -= Time.deltaTime;
		// Each frame adds its rate, so at 0.02 seconds and time scale 1 it adds 50, and nfps is
		// the mean over the interval.
		accum += Time.timeScale/Time.deltaTime;
		frames++;

		
		if( timeleft <= 0.0 )
		{
			nfps = accum/frames;
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}



	}


	 public void OnGUI(){

		for(int i = 0; i < Input.touchCount; i++)
		{
		UnityEngine.Touch touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began){
                if (touch.position.y < Screen.height - 70){
                    if (touch.position.x > Screen.width / 3){
                        cameramoved = true;
                    }
                }
            }
        if(touch.phase==TouchPhase.Ended||touch.phase==TouchPhase.Canceled){
            cameramoved=false;
        }
		if (touch.phase == TouchPhase.Moved)
		if(cameramoved){
		Vector2 touchDeltaPosition = touch.deltaPosition;
		float inputY=0;
		float inputX=0;



		// Dividing by 0.5 doubles the delta, so after the division by 10, a 10-pixel drag turns
		// yaw by 2 degrees.
		inputY = touchDeltaPosition.y / 0.5f;
		inputX = touchDeltaPosition.x / 0.5f;

        cy+=inputX/10;
		// Pitch changes only when the camera's pitch minus twice the input is at least 330 or at
		// most 50.
		if(mcamera.transform.localEulerAngles.x-inputY*2>=330 || mcamera.transform.localEulerAngles.x-inputY*2 <= 50)
		cx-=inputY / 10;

        GUI.Label(new Rect(50, 140, 150, 100), inputX.ToString());
        GUI.Label(new Rect(50, 160, 150, 100), (inputX / 10).ToString());
        }
        }
        Quaternion rotation=Quaternion.Euler(cx, cy, 0);
        Quaternion rotation1=Quaternion.Euler(355, cy, 0);
        // Slerp by deltaTime times 2 covers part of the remaining angle per call, so the camera
        // eases toward the target.
        mcamera.transform.rotation = Quaternion.Slerp(mcamera.transform.rotation, rotation, Time.deltaTime * 2.0f);
        player.transform.rotation = Quaternion.Slerp(player.transform.rotation, rotation1, Time.deltaTime * 2.0f);
        GUI.Label(new Rect(50, 120, 150, 100), cy.ToString());
        GUI.Label(new Rect(50, 60, 150, 100), player.transform.localEulerAngles.x.ToString());
        GUI.Label(new Rect(50, 80, 150, 100), player.transform.localEulerAngles.y.ToString());
        GUI.Label(new Rect(50, 100, 150, 100), player.transform.localEulerAngles.z.ToString());
		GUI.Label(new Rect(50, 20, 150, 100), ("FPS: "+nfps.ToString("f0")), mainstyle);

	 }
}
