using UnityEngine;
using Option = Optionss;

//Скрипт для передвижения кнопки с помощью пальца

[System.Serializable]
public class Display_Normal : MonoBehaviour
{
//Параметры экрана
  public float posX;
  public float posY;
  public float shirina;
  public float vysota;
  
  public float scrinWidth;
  public float scrinHeight;
  public float scrinBalansWidth;
  public float scrinBalansHeight;


  public Option Options = Option.HeightAndWidth;
  public float centerX = 300;
  public float centerY = 185;

/// <summary>
/// on stays set across frames until a touch ends.
/// </summary>
private bool on = false;  //Блокировщик экрана, true = Экран управляемый.

public static bool off = false;  //Блокировщик кнопки, true = Кнопка управляема.

//Определение параметров экрана.
public virtual void Start () 
{
    posX = this.guiTexture.pixelInset.x; // слева
    posY = this.guiTexture.pixelInset.y; // вверх
    shirina = this.guiTexture.pixelInset.width;
    vysota = this.guiTexture.pixelInset.height;
	
	// размер экрена
	scrinWidth = Screen.width;
    scrinHeight = Screen.height;
    // Same 480x320 reference ratios as Begun; dividing by them scales up to the real screen.
    scrinBalansWidth = 480/scrinWidth;
    scrinBalansHeight = 320/scrinHeight;

}

public virtual void Update()
{   
		//Изменение координаты на экране взависимости от разрешения.
		Rect inset = this.guiTexture.pixelInset;
		// The inset is rebuilt every frame from posX and posY, so values set by dragging below are
		// scaled on the next frame.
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
			    
    // off is static, so one flag enables touch dragging for every instance.
    if (off)
    {
        //перечесление порядкового номера пальца.
        var fingerCount = Input.touchCount; //Кол-во пальцев
        for (var i = 0; i < fingerCount; i++)
        {
            
            //Функция управления пальцем.
            var touch = Input.GetTouch(i);
            // Dragging starts only for a touch that begins on the button.
            if (touch.phase == TouchPhase.Began && transform.guiTexture.HitTest(touch.position))
            {   
                transform.guiTexture.color = Color.blue; //Временной цвет кнопки при нажатии.
                on = !false; //Блокировщик экрана вкл.
            }
            // Any touch ending, even another finger's, releases the button.
            if (touch.phase == TouchPhase.Ended) 
            {
                transform.guiTexture.color = Color.gray; //Цвет кнопки при отпускании.
                Color released = transform.guiTexture.color;
                released.a = 0.5f; //Прозрачность кнопки при отпускании.
                transform.guiTexture.color = released;
                on = !true; //Блокировщик экрана выкл.
            } 
        }
    }
    if (on) //Если on - экран будет управляем.
    { 
    // The button follows Input.mousePosition, shifted by centerX and centerY. posX and posY are
    // kept in 480x320 units, since the inset above scales them to the screen.
    var pos = Input.mousePosition;
    
    	// With HeightAndWidth both coordinates follow the pointer, and the else-if chain below
    	// changes nothing.
    	if (Options == Option.HeightAndWidth){
        posX = (pos.x-centerX)*scrinBalansWidth;//Расчет растояния по ширине
        posY = (pos.y-centerY)*scrinBalansHeight;//Расчет растояния по высоиет
    	}
    if (Options == Option.Height)posX = (pos.x-centerX)*scrinBalansWidth; //если выбрана опция Height - то меняется координата X
    else if (Options == Option.Width)posY = (pos.y-centerY)*scrinBalansHeight; //если выбрана опция Width - то меняется координата Y
    }

}
}
