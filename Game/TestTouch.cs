/*
 * Tints the GUITexture when a moving touch hits it and greys it at half alpha when a touch ends.
 * While active, it shifts the texture's pixel inset to follow the input position minus centerX or
 * centerY, on axes picked by Options.
 */
using UnityEngine;

public enum Optionss {HeightAndWidth,Width,Height};

[System.Serializable]
public class TestTouch : MonoBehaviour {
	public Optionss Options;
	public float centerX=100;
	public float centerY=25;
	public Color color;
	bool on;
    public void Update () {
        
        int count = Input.touchCount;//Количество пальцев
		for(int i=0;i<count;i++){
			UnityEngine.Touch touch=Input.GetTouch(i);	
			// Only a moving touch can hit-test and switch the texture on.
			if(   touch.phase== TouchPhase.Moved)
			if(GetComponent<GUITexture>().HitTest(touch.position)){
				GetComponent<GUITexture>().color=color;
				on=true;
			}
			// Any ending touch clears on, even one that never hit the texture.
			if(touch.phase == TouchPhase.Ended){
				GetComponent<GUITexture>().color=Color.gray;
				// Alpha is applied after the grey, because assigning Color.gray resets alpha to
				// one.
				var alpha = 0.5F;
				Color col = GetComponent<GUITexture>().color;
				col.a = alpha;
				GetComponent<GUITexture>().color=col;
				on=false;
			}
		}
		if(on){
		// The position comes from Input.mousePosition, not from the touch.
		Vector3 TchPos = Input.mousePosition;//В игре позиция касания
		if(Options==Optionss.HeightAndWidth){
		Rect pixelIns = GetComponent<GUITexture>().pixelInset;pixelIns.x = TchPos.x-centerX;GetComponent<GUITexture>().pixelInset = pixelIns;}
		// This y update runs whatever Options holds.
		Rect pixelInse = GetComponent<GUITexture>().pixelInset;pixelInse.y = TchPos.y-centerY;GetComponent<GUITexture>().pixelInset = pixelInse;
		if(Options==Optionss.Height){
		Rect pixelInset = GetComponent<GUITexture>().pixelInset;pixelInset.x = TchPos.x-centerX;GetComponent<GUITexture>().pixelInset = pixelInset;
		}
		if(Options==Optionss.Width){
		Rect pixelInsetr = GetComponent<GUITexture>().pixelInset;pixelInsetr.y = TchPos.y-centerY;GetComponent<GUITexture>().pixelInset = pixelInsetr;
		}
	}
    }
}
