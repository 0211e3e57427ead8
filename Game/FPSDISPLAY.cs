using UnityEngine;

/// <summary>
/// Frame-rate readout. Funct's Fps button turns the static on; while it is set, the frames counted
/// over each interval are drawn as "FPS: n".
/// </summary>
public class FPSDISPLAY : MonoBehaviour
{
	public static bool on;
	public float updateInterval = 0.5f;
	private float elapsed;
	private int frames;
	private float fps;

	void Update()
	{
		elapsed += Time.deltaTime;
		frames++;
		if (elapsed >= updateInterval)
		{
			fps = frames / elapsed;
			elapsed = 0;
			frames = 0;
		}
	}

	void OnGUI()
	{
		if (on)
			GUI.Label(new Rect(10, 10, 150, 30), "FPS: " + fps.ToString("f0"));
	}
}
