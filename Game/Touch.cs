/*
 * Records this GUITexture's starting inset; while the button's inset stays within minMoveDistance
 * of it, sets this texture's alpha from speedBegin at the current game time.
 */
using UnityEngine;

[System.Serializable]
public class Touch : MonoBehaviour {

	public GUITexture button;
	public float minMoveDistance=5;//растояние движения
	public Vector2 startPosition;
	public Vector2 currentPosition;
	public AnimationCurve speedBegin = new AnimationCurve(new Keyframe(-90, 1), new Keyframe(0, 1), new Keyframe(90, 0));
	public AnimationCurve speedExit = new AnimationCurve(new Keyframe(-90, 1), new Keyframe(0, 1), new Keyframe(90, 0));
    public void Start () {
		startPosition.x=GetComponent<GUITexture>().pixelInset.x;
		startPosition.y=GetComponent<GUITexture>().pixelInset.y;
    }

    public void Update () {
		currentPosition.x=button.pixelInset.x;
		currentPosition.y=button.pixelInset.y;
		if(Vector2.Distance(currentPosition,startPosition)<minMoveDistance){
			// With the default curve, alpha stays 1 at the start and reaches 0 once Time.time hits
			// 90 seconds.
			var v =speedBegin.Evaluate(Time.time);
			var col = GetComponent<GUITexture>().color;
			col.a = v;
			GetComponent<GUITexture>().color=col;
		}
    }
}
