/*
 * Quits the application on the frame the Escape key is pressed.
 */
using UnityEngine;

[System.Serializable]
public class Exit : MonoBehaviour
{
//Скрипт выхода из игры

public virtual void Start()
{

}

public virtual void Update()
{	  
        if (Input.GetKeyDown(KeyCode.Escape))
           Application.Quit();
}
}
