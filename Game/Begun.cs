/*
 * Scales a GUI texture laid out for a 480x320 screen to the real screen size, then enlarges it
 * once for a moment. Start records the design inset and the ratios, starts AnimateLayout, then
 * calls Balans. The coroutine waits before it changes anything, so Balans scales the texture first
 * and the enlargement is added to the scaled size.
 */
using UnityEngine;
using System.Collections;
using System;
    [System.Serializable]
    public class Begun :MonoBehaviour{

    public float posX;
    public float posY;
    public float shirina;
    public float vysota;

    public float scrinWidth;
    public float scrinHeight;
    public float scrinBalansWidth;
    public float scrinBalansHeight;

    public  Begun() {
        
    }
public virtual void Start ()
{
    posX = this.guiTexture.pixelInset.x; // слева
    posY = this.guiTexture.pixelInset.y; // вверх
    shirina = this.guiTexture.pixelInset.width;
    vysota = this.guiTexture.pixelInset.height;
	
	// размер экрена

	scrinWidth = Screen.width;
    scrinHeight = Screen.height;
    // Ratio of design width to screen width. On a 960-pixel-wide screen it is 0.5, and Balans
    // divides by it, so an inset x of 100 becomes 200.
    scrinBalansWidth = 480/scrinWidth;
    scrinBalansHeight = 320/scrinHeight;

	StartCoroutine(AnimateLayout());
	Balans();
}

public virtual void Balans()
{
    // Rect is a struct, so each field is changed on a copy that is written back to pixelInset.
    Rect inset = this.guiTexture.pixelInset;
    inset.x = posX/scrinBalansWidth;
    this.guiTexture.pixelInset = inset;
    inset = this.guiTexture.pixelInset;
    inset.y = posY/scrinBalansHeight;
    this.guiTexture.pixelInset = inset;

    inset = this.guiTexture.pixelInset;
    inset.width = shirina/scrinBalansWidth;
    this.guiTexture.pixelInset = inset;
    inset = this.guiTexture.pixelInset;
    inset.height = vysota/scrinBalansHeight;
    this.guiTexture.pixelInset = inset;
}

public virtual IEnumerator AnimateLayout()
{
	yield return new WaitForSeconds (2.3f);
	// After 2.3 seconds the texture grows by 300 by 200 pixels; 0.3 seconds later the same amounts
	// are taken off, leaving the scaled size.
	var grownWidth = transform.guiTexture.pixelInset.width+300;
	var widthInset = transform.guiTexture.pixelInset;
	
	widthInset.width = grownWidth;
	transform.guiTexture.pixelInset= widthInset;
	var grownHeight =  transform.guiTexture.pixelInset.height+200;
	var heightInset = transform.guiTexture.pixelInset;
	
	heightInset.height = grownHeight;
	transform.guiTexture.pixelInset= heightInset;
	yield return new WaitForSeconds (0.3f); 
	var shrunkWidth = transform.guiTexture.pixelInset.width-300;
	var shrunkWidthInset = transform.guiTexture.pixelInset;
	
	shrunkWidthInset.width = shrunkWidth;
	transform.guiTexture.pixelInset= shrunkWidthInset;
	var shrunkHeight =  transform.guiTexture.pixelInset.height-200;
	var shrunkHeightInset = transform.guiTexture.pixelInset;
	
	shrunkHeightInset.height = shrunkHeight;
	transform.guiTexture.pixelInset= shrunkHeightInset;
	
}
}
