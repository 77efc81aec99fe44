/*
 * Draws a new game button that loads the main scene when it is clicked.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class newGame : UnityEngine.MonoBehaviour
{
    public newGame()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnGUI()
    {
        checked
        {
            // The 400-pixel button is centred across the screen with its top three quarters of the
            // way down; at width 1024 it starts at x 312.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width / 2) - 200, (UnityEngine.Screen.height * 3) / 4, 400f, 80f), "new game"))
            {
                UnityEngine.Application.LoadLevel("main");
            }
        }
    }
}
