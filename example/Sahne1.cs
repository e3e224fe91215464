// Stand-in for the Unity scene "sahne1" and the engine's loop.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds the scene graph by hand and steps it in fixed 0.05 s frames; Load must run first, since
/// it registers Build and makes the templates the spawner copies.
/// </summary>
public static class Sahne1
{
    /// <summary>
    /// Templates made in Load; LoadScene then clears GameObject.scene, so they live on only through
    /// these fields and the spawner, unseen by Find and Frame.
    /// </summary>
    static GameObject cube, sphere;

    public static void Load()
    {
        cube = new("target") { tag = "target" };
        cube.AddComponent<Collider>();
        cube.AddComponent<Animator>();
        target cut = cube.AddComponent<target>();
        cut.effect = new("effect");
        cut.clips = new AudioClip[] { new() { name = "clip1" }, new() { name = "clip2" }, new() { name = "clip3" } };
        // As a child of the cube, this text is copied by Object.Instantiate along with each cube
        // made from the template.
        new GameObject("Text").AddComponent<TextMeshPro>().transform.SetParent(cube.transform);
        sphere = new("sphere");
        sphere.AddComponent<Collider>();
        targetsphere ball = sphere.AddComponent<targetsphere>();
        ball.exp = new("explosion");
        ball.clip = new() { name = "boom" };
        SceneManager.scenes["sahne1"] = Build;
        SceneManager.LoadScene("sahne1");
    }

    static void Build()
    {
        Camera.main = new GameObject("camera").AddComponent<Camera>();
        Camera.main.gameObject.AddComponent<Animator>();
        GameObject blade = Place("sword", 0, 1, 0).gameObject;
        blade.tag = "sword";
        blade.AddComponent<Collider>();
        blade.AddComponent<AudioSource>();
        Animator swing = blade.AddComponent<Animator>();
        // The stub Animator moves the blade to the pose named by a trigger, so a "right" swing
        // leaves it at x = 1.
        swing.poses = new() { ["left"] = new(-1, 1, 0), ["right"] = new(1, 1, 0), ["up"] = new(0, 2, 0) };
        blade.AddComponent<sword>().swordAnimator = swing;
        GameObject scripts = new("scripts") { tag = "scripts" };
        textController menu = scripts.AddComponent<textController>();
        // Starts inactive, so GameObject.Find("pause menu") gives null until it is shown.
        menu.pauseMenu = new("pause menu") { activeSelf = false };
        menu.scoreText = new("score");
        menu.scoreText.AddComponent<TextMeshProUGUI>();
        spawn spawner = scripts.AddComponent<spawn>();
        spawner.target = cube;
        spawner.targerSphere = sphere;
        spawner.spawnPoints = new[] { Place("left", -1, 1, 20), Place("right", 1, 1, 20), Place("up", 0, 2, 20) };
        GameObject text = new("Text");
        text.AddComponent<TextMeshPro>();
        text.AddComponent<Animator>();
        for (int i = 1; i <= 4; i++)
        {
            new GameObject("Cylinder" + i);
        }
        GameObject over = Place("over", 0, 1, -10).gameObject;
        over.AddComponent<Over>().gameOverMenu = new("game over menu") { activeSelf = false };
        // Overlap needs every axis gap below half the summed sizes: against a size-1 collider that
        // is (4 + 1) / 2 = 2.5 around (0, 1, -10).
        over.AddComponent<Collider>().size = 4;
        new GameObject("volume") { tag = "volume" }.AddComponent<Volume>().profile.components.Add(new ColorAdjustments());
    }

    static Transform Place(string name, float x, float y, float z)
    {
        Transform t = new GameObject(name).transform;
        t.position = new(x, y, z);
        return t;
    }

    /// <summary>
    /// Frame clears Input.down, so the key counts in the first frame only; 0.1 s runs two frames,
    /// and zero or less runs none and leaves the key held.
    /// </summary>
    public static void Play(KeyCode key, float seconds)
    {
        Input.down.Add(key);
        for (; seconds > 0; seconds -= 0.05f)
        {
            GameObject.Frame(0.05f);
        }
    }

    public static void Main()
    {
        Load();
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
        {
            // For example, "wait 2" runs about 40 frames with no key; float.Parse throws if the
            // text after "wait " is not a number.
            if (line.StartsWith("wait "))
            {
                Play(KeyCode.None, float.Parse(line[5..]));
            }
            else if (Enum.TryParse(line, true, out KeyCode key))
            {
                Play(key, 0.05f);
            }
            else
            {
                // Any other line is a method name called on every component of "scripts", such as
                // "Restart"; components without that method are skipped.
                GameObject.Find("scripts").SendMessage(line);
            }
        }
    }
}
