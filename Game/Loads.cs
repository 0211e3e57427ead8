/*
 * Shows qwe in this object's GUIText when scene index 50 is loaded.
 */
using UnityEngine;

public class Loads : MonoBehaviour {
	public int qwe =50;
	void OnLevelWasLoaded(int level)
	{
		if (level == 50)
			gameObject.guiText.text = qwe.ToString();
	}
}
