/*
 * Holds the running score, which block raises on each hit, and draws it near the lower-left
 * corner.
 */
using System;
using System.Text;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class score : UnityEngine.MonoBehaviour
{
    public int Points;

    public score()
    {
        this.Points = 0;
    }

    public void Start()
    {
    }

    public void OnGUI()
    {
        checked
        {
            // GUI y counts from the top, so height minus 40 puts the label near the bottom.
            UnityEngine.GUI.Label(new UnityEngine.Rect(10f, UnityEngine.Screen.height - 40, 100f, 20f), new StringBuilder().Append("Score ").Append(this.Points).ToString());
        }
    }
}
