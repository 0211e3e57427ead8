using UnityEngine;


[System.Serializable]
public class CameraDead : MonoBehaviour 
{


public GUITexture ToggleButton;  // кнопка
public float MinDistance = 5; // растояния между кнопками

public Vector2 startPosition; // хранения координат кнопи 1
public Vector2 currentPosition; // хранения координа кнопии 2


public GameObject cam; // камера при смерти


public virtual void Start ()
{
// The start is read from this object's GUITexture, while Update reads ToggleButton.
startPosition.x = this.guiTexture.pixelInset.x; // присваиваем координаты кнопки
startPosition.y = this.guiTexture.pixelInset.y;

}


public virtual void Update () 
{

// All three objects must exist, or the code below throws.
GameObject pl = GameObject.FindGameObjectWithTag("Player"); // поиск объекта Player
GameObject spawn = GameObject.Find("SpawnPlayer"); // поиск объекта SpawnPlayer
GameObject cams = GameObject.FindGameObjectWithTag("MainCamera"); // поиск объекта MainCamera


currentPosition.x = ToggleButton.pixelInset.x; // второе хранилище координат
currentPosition.y = ToggleButton.pixelInset.y;

// Runs every frame that the button stays within MinDistance pixels of its start, not just once.
if (Vector2.Distance(currentPosition, startPosition) < MinDistance ) // расчет растояния между кнопок
{

pl.transform.position = spawn.transform.position; // смена положения объекта от Player
cams.camera.enabled = true; // включается камера
Destroy(cam); // удаляется камера
	
}


}
}
