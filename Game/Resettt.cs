/*
 * Rese loads the scene named in qwe through Application.LoadLevel.
 */
using System;
using UnityEngine;

[Serializable]
public class Resettt : MonoBehaviour
{
    public string qwe = null;
    public void Rese()
    {
        Application.LoadLevel(qwe);
    }

    public void Update()
    {
    }
}
