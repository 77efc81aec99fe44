/*
 * Pushes the object's Rigidbody2D diagonally up and to the right once, at scene start, with a
 * force of (100, 100).
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class BallLauncher : UnityEngine.MonoBehaviour
{
    public BallLauncher()
    {
    }

    public void Start()
    {
        this.rigidbody2D.AddForce(new UnityEngine.Vector2(100f, 100f));
    }

    public void Update()
    {
    }
}
