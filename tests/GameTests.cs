/*
 * Runs the Sahne1 scene under xUnit and checks gameplay through visible state: the sword's
 * Animator, the score text, which named objects Find sees, Time.timeScale and Application.quit.
 * The constructor seeds Random with 1, resets the time scale and calls Load, which clears and
 * rebuilds the object list, so Random draws repeat from test to test. Each Play presses its key
 * only in the first frame, then runs 0.05 s frames for the given time.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
using Xunit;
using static Sahne1;

public class GameTests
{
    public GameTests()
    {
        Random.InitState(1);
        Time.timeScale = 1;
        Load();
    }

    static string Score => GameObject.Find("score").GetComponent<TextMeshProUGUI>().text;

    [Fact]
    public void Swing()
    {
        Animator swing = GameObject.Find("sword").GetComponent<Animator>();
        Play(KeyCode.D, 0.1f);
        Assert.Equal(1, swing.transform.position.x);
        // Clearing the trigger shows whether the second D press sets one; the test expects none.
        swing.trigger = null;
        Play(KeyCode.D, 0.3f);
        Assert.Null(swing.trigger);
        Play(KeyCode.A, 0.05f);
        Assert.Equal("left", swing.trigger);
    }

    [Fact]
    public void CutCube()
    {
        Play(KeyCode.A, 7);
        Assert.Equal("1", Score);
        Assert.Equal("shake", Camera.main.GetComponent<Animator>().trigger);
    }

    [Fact]
    public void CutSphere()
    {
        Play(KeyCode.W, 9);
        Assert.Equal("10", Score);
        Assert.Equal("point", GameObject.Find("Text").GetComponent<Animator>().trigger);
        Assert.True(GameObject.Find("volume").GetComponent<Volume>().profile.TryGet(out ColorAdjustments c) && c.hueShift.overrideState);
    }

    [Fact]
    public void MissedCubes()
    {
        Play(KeyCode.None, 9);
        Assert.Null(GameObject.Find("Cylinder1"));
        Assert.NotNull(GameObject.Find("Cylinder2"));
        Play(KeyCode.None, 6);
        Assert.NotNull(GameObject.Find("game over menu"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PauseAndMenu()
    {
        GameObject scripts = GameObject.Find("scripts");
        Play(KeyCode.Escape, 5);
        Assert.NotNull(GameObject.Find("pause menu"));
        Assert.Null(GameObject.Find("target"));
        Play(KeyCode.Escape, 3);
        Assert.NotNull(GameObject.Find("target"));
        scripts.SendMessage("Restart");
        Assert.Null(GameObject.Find("target"));
        // Application.quit is static and is never reset by the constructor.
        scripts.SendMessage("Exit");
        Assert.True(Application.quit);
    }
}
