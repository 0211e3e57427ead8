// Replacement for the engine vendor's standard mobile joystick asset (not that asset): a GUITexture
// pad whose position, each axis -1 to 1, follows a finger that began on the pad, measured from the
// pad's centre, and goes back to zero when that finger ends.
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class Joystick : MonoBehaviour
{
	public Vector2 position = Vector2.zero;
	int finger = -1;

	void Update()
	{
		GUITexture pad = guiTexture;
		Rect rect = pad.GetScreenRect();
		for (int i = 0; i < Input.touchCount; i++)
		{
			UnityEngine.Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && finger < 0 && pad.HitTest(touch.position))
				finger = touch.fingerId;
			if (touch.fingerId != finger)
				continue;
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				finger = -1;
				position = Vector2.zero;
				continue;
			}
			float x = (touch.position.x - (rect.x + rect.width / 2)) / (rect.width / 2);
			float y = (touch.position.y - (rect.y + rect.height / 2)) / (rect.height / 2);
			position = new Vector2(Mathf.Clamp(x, -1, 1), Mathf.Clamp(y, -1, 1));
		}
	}
}
