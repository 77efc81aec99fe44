/*
 * Loads the gameover scene when the object named ball enters this object's trigger collider; other
 * objects are ignored.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class gameover : UnityEngine.MonoBehaviour
{
    public gameover()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnTriggerEnter2D(UnityEngine.Collider2D other)
    {
        if (other.gameObject.name == "ball")
        {
            UnityEngine.Application.LoadLevel("gameover");
        }
    }
}
