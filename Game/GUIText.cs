/*
 * Moves a GUI text's pixel offset, given for a 480x320 screen, to the matching spot on the real
 * screen once at start.
 */
using UnityEngine;

// скрипт для адаптации гуи текта на экранеы

[System.Serializable]
public class GUIText :MonoBehaviour
{
    public float posX;
    public float posY;
    public float shirina;
    public float vysota;
    
    public float scrinWidth;
    public float scrinHeight;
    public float scrinBalansWidth;
    public float scrinBalansHeight;
 
// нормализация
public virtual void Start ()
{
    posX = this.guiText.pixelOffset.x;
    posY = this.guiText.pixelOffset.y;
	
	// размер экрена
	
    scrinWidth = Screen.width;
    scrinHeight = Screen.height;
    // On a 1920-pixel-wide screen this ratio is 0.25, so Balans turns an offset x of 40 into 160.
    scrinBalansWidth = 480/scrinWidth;
    scrinBalansHeight = 320/scrinHeight;

	Balans();
}

public virtual void Balans()
{
    // Vector2 is a struct, so each field is changed on a copy that is assigned back to
    // pixelOffset.
    Vector2 offset = this.guiText.pixelOffset;
    offset.x = posX/scrinBalansWidth;
    this.guiText.pixelOffset = offset;
    offset = this.guiText.pixelOffset;
    offset.y = posY/scrinBalansHeight;
    this.guiText.pixelOffset = offset;

}

}
