/*
 * Moves the paddle sideways with the mouse and, when the ball hits it, sets the ball's direction
 * from where it struck.
 */
using System;
using System.Text;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class Paddle : UnityEngine.MonoBehaviour
{
    public float speed;

    public Paddle()
    {
        this.speed = 1f;
    }

    public void Start()
    {
    }

    public void Update()
    {
        UnityEngine.Vector3 vec = UnityEngine.Camera.main.ScreenToViewportPoint(UnityEngine.Input.mousePosition);
        // Viewport x runs from 0 to 1, so the paddle spans world x from -3 to 3 while its y stays
        // put.
        this.transform.position = new UnityEngine.Vector2(((vec.x - 0.5f) * 6f), this.transform.position.y);
    }

    public void OnCollisionEnter2D(UnityEngine.Collision2D collision)
    {
        UnityEngine.Debug.Log("###");
        if (collision.gameObject.name == "ball")
        {
            UnityEngine.Rigidbody2D rb = collision.gameObject.rigidbody2D;
            UnityEngine.Vector3 barpos = this.transform.position;
            UnityEngine.Vector3 ballpos = collision.gameObject.transform.position;
            // Positive when the ball is right of the paddle centre; the next line uses it directly
            // as an angle in radians.
            float diff = (-barpos.x + ballpos.x);
            UnityEngine.Debug.Log(new StringBuilder().Append("d=").Append(diff).ToString());
            // The speed stays the same; a diff of 0 sends the ball straight up, and a diff of 0.5
            // gives about (0.48, 0.88) times speed.
            rb.velocity = new UnityEngine.Vector2((this.speed * UnityEngine.Mathf.Sin(diff)), (this.speed * UnityEngine.Mathf.Cos(diff)));
        }
    }
}
