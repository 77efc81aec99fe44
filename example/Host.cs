// The engine's part: builds the scenes, runs a frame per input line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Installed as Application.loader and called by LoadLevel after the scene is cleared. Every
    /// level gets a Main Camera, carrying score on "main" and newGame otherwise, and only "main"
    /// gets the bar, ball, floor and board.
    /// </summary>
    static void Load(string level)
    {
        new GameObject("Main Camera", typeof(Camera), level == "main" ? typeof(score) : typeof(newGame));
        if (level != "main")
            return;
        new GameObject("bar", typeof(Collider2D), typeof(Paddle)).transform.position = new Vector2(0, -2);
        new GameObject("ball", typeof(Rigidbody2D), typeof(Collider2D), typeof(BallLauncher)).transform.position = new Vector2(0, -1.5f);
        new GameObject("floor", typeof(gameover));
        var board = new GameObject("board", typeof(LevelBoard)).GetComponent<LevelBoard>();
        board.blocks = Enumerable.Range(0, 6).Select(k => new GameObject("block" + k, typeof(block))).ToArray();
        // The six block objects leave the scene at once, so they get no messages and never show in
        // a dump; they live on only through board.blocks.
        GameObject.scene.RemoveAll(board.blocks.Contains);
    }

    public static void Main()
    {
        // Must precede LoadLevel, which calls the loader unconditionally.
        Application.loader = Load;
        Application.LoadLevel("main");
        // The mouse starts at screen centre, (400, 300) with the 800 by 600 screen.
        Input.mousePosition = new Vector2(Screen.width / 2, Screen.height / 2);
        // Holds every object already sent Start, so each gets Start once; objects made later,
        // including those of a newly loaded level, get theirs in the next frame.
        var started = new HashSet<GameObject>();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            var words = line.Split(' ');
            // True only during the frame of a "click" line.
            Input.click = words[0] == "click";
            if (words[0] == "mouse")
                Input.mousePosition = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
            if (words[0] == "hit")
            {
                // Each side gets a Collision2D naming the other.
                GameObject a = GameObject.Find(words[1]), b = GameObject.Find(words[2]);
                a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
                b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
            }
            if (words[0] == "enter")
                GameObject.Find(words[1]).SendMessage("OnTriggerEnter2D", GameObject.Find(words[2]).GetComponent<Collider2D>());
            // A snapshot, so objects added during the frame wait for the next one, and objects
            // removed during it still receive this frame's remaining messages.
            var frame = GameObject.scene.ToList();
            // Every Start runs before any Update, and every Update before any OnGUI.
            foreach (var method in new[] { "Start", "Update", "OnGUI" })
                foreach (var o in frame)
                    if (method != "Start" || started.Add(o))
                        o.SendMessage(method);
            // Printed after the frame, e.g. "ball (0, -1.5) (2, 2)"; the velocity part appears
            // only when the object has a Rigidbody2D.
            if (words[0] == "dump")
                foreach (var o in GameObject.scene)
                    Console.WriteLine($"{o.name} ({o.transform.position.x}, {o.transform.position.y})" + (o.rigidbody2D is { velocity: var v } ? $" ({v.x}, {v.y})" : ""));
        }
    }
}
