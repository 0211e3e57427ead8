using UnityEngine;

[System.Serializable]
public class Function : MonoBehaviour
{

public GUITexture TouchButton; // кнопка

public bool onoff=false; // bool для включения кнопки

public bool menu=false; // bool для включения элементов меню

public bool physics=false; // bool для управления физикой

public bool physics_material=false; // bool для вывода элементов физики

public Velosity velocity; // вывод местоположения управления физикой

public controls control; // местоположения управления физикой

public isTrigger isTrigger; // вывод местоположения управления физикой

public Physics_material Physics_materialScript; // ответсвенность за сферу для физики

public virtual void Start()
{
}
// ФУНКЦИЯ ВКЛЮЧЕНИЯ ОКНА
public virtual void  OnGUI()
{
// Включается окно
if (onoff) GUI.Window (0, new Rect (Screen.height/20,Screen.height/20 , Screen.height/0.7f , Screen.height/1.1f), WindowFunction, "Function");
}

/// <summary>
/// menu, physics and physics_material all start false, so the window shows no buttons until one is
/// set, for example in the Inspector.
/// </summary>
public virtual void  WindowFunction(int windowID)
{
// Функция обсуживания кнопок
if (menu)
{
	// Sizes are fractions of Screen.height; at 720 px, Back sits at x 800 and is 144 wide and 72
	// tall. Back toggles onoff, which closes the window.
	if (GUI.Button( new Rect( (Screen.height/0.9f) , Screen.height/15 , Screen.height/5, Screen.height/10), "Back" )) onoff =! onoff;
	if (GUI.Button( new Rect( Screen.height/20 , Screen.height/15 , Screen.height/1, Screen.height/10), "Physics")) 
	{
		// Clearing menu hides this panel from the next pass; the physics panel below already draws
		// in this one.
		physics=true;
		menu=false;
	}
	
     if (GUI.Button( new Rect( Screen.height/20 , Screen.height/5 , Screen.height/1, Screen.height/10), "Physics Material")) 
     {
	physics_material=true;
	menu=false;
     }
}

if (physics)
{
     if (GUI.Button( new Rect( (Screen.height/0.9f) , Screen.height/15, Screen.height/5, Screen.height/10), "Back" ))
        {
          physics=false;
          menu=true;
        }
     if (GUI.Button( new Rect( Screen.height/20 , Screen.height/15 , Screen.height/1, Screen.height/10), "Velocity"))
        { 
          // Each choice also closes the window and re-enables control, which the touch button
          // turned off.
          velocity.enabled = true;
	  onoff =! onoff; 
	  control.enabled = true; 
        }
	
     if (GUI.Button( new Rect( Screen.height/20 , Screen.height/5 , Screen.height/1, Screen.height/10), "isTrigger")) 
        {
          isTrigger.enabled = true;
	  onoff =! onoff; 
	  control.enabled = true; 
        }
}

if (physics_material)
{
     if (GUI.Button( new Rect( (Screen.height/0.9f) , Screen.height/15, Screen.height/5, Screen.height/10), "Back" ))
        {
          physics_material=false;
          menu=true;
        }
     if (GUI.Button( new Rect( Screen.height/20 , Screen.height/15 , Screen.height/1, Screen.height/10), "Ball"))
        { 
          Physics_materialScript.enabled = true;
	  onoff =! onoff; 
	  control.enabled = true; 
        }
}

}
// ФУНКЦИЯ ОБНОВЛЕНИЯ ИГРЫ

public virtual void  Update()
{

// отложить работу прочих скриптов
if (onoff) 
{
// While the window is open, all three demos are forced off every frame, so a choice takes effect
// only because it also closes the window.
Physics_materialScript.enabled = false;
velocity.enabled = false;
isTrigger.enabled = false;
}

//Включения функции через сенсорный экран
int fingerCount = Input.touchCount; // кол-во пальцев
for(int i = 0;i < fingerCount; i++) // перечисление порядового номера пальца
{
	//Реакция пальца
	var touch = Input.GetTouch(i);
	// The touch button only opens the window; it sets onoff rather than toggling it.
	if (touch.phase==TouchPhase.Began && TouchButton.HitTest(touch.position))
	{ 
		float pressedAlpha = 0.1f;
		Color pressedColor = TouchButton.color;
		pressedColor.a = pressedAlpha;
		TouchButton.color = pressedColor;
		onoff = true;
		control.enabled = false;
		
	}
	// Any ending touch restores half alpha, not only a touch on the button.
	if (touch.phase==TouchPhase.Ended) // отпускание
	{ 
		float releasedAlpha = 0.5f;
		Color releasedColor = TouchButton.color;
		releasedColor.a = releasedAlpha;
		TouchButton.color = releasedColor;
	}
}

} // завершение
}
