/*
 * Runs Host.Main with standard input and output redirected, so each test is a script of input
 * lines (one frame each) checked against what the frame printed. Run joins the lines into input
 * text and returns everything written to the console, including labels, button text and dump
 * lines. Host.Main is called afresh per test, and LoadLevel clears the shared scene list first.
 * Because the console and the scene are static, the tests rely on running one at a time.
 */
using System;
using System.IO;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Once the game is over, the output ends with the new-game button and a dump holding only the
    /// camera.
    /// </summary>
    const string GameOver = "[new game]\nMain Camera (0, 0)\n";

    static string Run(params string[] lines)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
        Console.SetOut(output);
        Host.Main();
        return output.ToString();
    }

    /// <summary>
    /// Every clone's dump line contains "(Clone) (", so 21 clones split the text into 22 pieces.
    /// </summary>
    static int Blocks(string output) => output.Split("(Clone) (").Length - 1;

    [Fact]
    public void BallIsLaunched() => Assert.Contains("ball (0, -1.5) (2, 2)", Run("dump"));

    [Fact]
    public void BoardHoldsSevenColumnsOfThree()
    {
        var output = Run("dump");
        Assert.Equal(21, Blocks(output));
        for (int column = 0; column < 7; column++)
            for (int row = 0; row < 3; row++)
                Assert.Contains($"block{(column * 3 + row) % 6}(Clone) ({(column - 3) * 0.64f}, {row * 0.48f})", output);
    }

    [Fact]
    public void PaddleFollowsMouse() => Assert.Contains("bar (3, -2)", Run("mouse 800 300", "dump"));

    [Fact]
    public void PaddleBouncesBall() =>
        Assert.Contains($"ball (0, -1.5) ({MathF.Sin(-3)}, {MathF.Cos(-3)})", Run("mouse 800 300", "hit bar ball", "dump"));

    [Fact]
    public void BallBreaksBlock()
    {
        // The hit is handled before that frame's Start pass, so the empty first line lets one full
        // frame run beforehand.
        var output = Run("", "hit block0(Clone) ball", "dump");
        Assert.Contains("Score 100\nMain Camera", output);
        Assert.Equal(20, Blocks(output));
    }

    [Fact]
    public void ScoreIsDrawn() => Assert.Equal("Score 0\n", Run(""));

    [Fact]
    public void BallInFloorEndsGame() => Assert.EndsWith(GameOver, Run("", "enter floor ball", "dump"));

    [Fact]
    public void NewGameStartsMain()
    {
        // GUI.Button measures y from the top, so mouse y 100 lies 500 below the top edge.
        var output = Run("enter floor ball", "mouse 400 100", "click", "dump");
        Assert.Contains("[new game]\nScore 0\n", output);
        Assert.Equal(21, Blocks(output));
    }

    [Fact]
    public void HarmlessMistakesChangeNothing()
    {
        var output = Run("", "hit block0(Clone) bar", "enter floor bar", "dump");
        Assert.Contains("Score 0\nMain Camera (0, 0)\nbar (0, -2)\nball (0, -1.5) (2, 2)\n", output);
        // With the mouse at 400 300, the click is expected to miss the button and leave the game
        // over.
        Assert.EndsWith(GameOver, Run("enter floor ball", "mouse 400 300", "click", "dump"));
    }
}
