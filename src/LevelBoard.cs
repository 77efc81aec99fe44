/*
 * Fills a 7-by-3 grid with block prefabs at scene start, picking each prefab by cycling through
 * the first six entries of blocks.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class LevelBoard : UnityEngine.MonoBehaviour
{
    private UnityEngine.GameObject bar;
    private UnityEngine.GameObject ball;
    public UnityEngine.GameObject[] blocks;
    private int[,] data;

    public LevelBoard()
    {
        this.data = (int[,])Builtins.matrix(typeof(int), 7, 3);
    }

    public void Start()
    {
        this.bar = UnityEngine.GameObject.Find("bar");
        this.ball = UnityEngine.GameObject.Find("ball");
        checked
        {
            int counter = 0;
            for (int i = 0; i < this.data.GetLength(0); i++)
            {
                for (int j = 0; j < this.data.GetLength(1); j++)
                {
                    // The index cycles 0 to 5 over the 21 cells, so blocks needs at least six
                    // entries; cell (6,2) gets 20 % 6 = 2.
                    this.data[i, j] = (counter % 6);
                    // Columns are centred on x=0, 0.64 apart from -1.92 to 1.92; rows sit at y 0,
                    // 0.48 and 0.96.
                    UnityEngine.Object.Instantiate(this.blocks[RuntimeServices.NormalizeArrayIndex(this.blocks, this.data[i, j])], new UnityEngine.Vector2((i - 3) * 0.64f, j * 0.48f), UnityEngine.Quaternion.identity);
                    counter++;
                }
            }
        }
    }

    public void Update()
    {
    }
}
