/*
 * Removes this block when the ball hits it and adds 100 to the score kept on the Main Camera.
 */
using System;
using System.Text;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class block : UnityEngine.MonoBehaviour
{
    public block()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnCollisionEnter2D(UnityEngine.Collision2D collision)
    {
        UnityEngine.Debug.Log(new StringBuilder().Append("hit ").Append(this.gameObject).Append(" ").Append(collision.gameObject.name).ToString());
        if (collision.gameObject.name == "ball")
        {
            // Throws if no object is named Main Camera or it has no score component; checked also
            // makes an overflowing total throw.
            score s = UnityEngine.GameObject.Find("Main Camera").GetComponent<score>();
            checked
            {
                s.Points += 100;
            }

            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
