using UnityEngine;

[System.Serializable]
public class AudiooV2 : MonoBehaviour
{
	//Thiscode declares a public variable to hold the scroll position
	public	Vector2	scrollPosition;
	public	Rect	qwe;
	private	WWW	download;
	private	AssetBundle	assetBundle;
	public	string	url = "//mnt/sdcard/Tibers Box/Audio/";
	public	string	url2 = "file:///mnt/sdcard/Tibers Box/Audio/";
	public	Rect	windowRect = new Rect (20, 20, 120, 50);
	private	string	qwe2 = "file:///mnt/sdcard/Tibers Box/Audio/";
	
	void Start () {
	}
	
	void OnGUI () {
	}
}
