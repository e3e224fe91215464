// Stand-in for Unity's scene manager, URP and TextMesh Pro.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new();
        /// <summary>
        /// Runs the builder at once after clearing the object list, whereas Unity finishes loading
        /// the scene in the next frame.
        /// </summary>
        public static void LoadScene(string name)
        {
            GameObject.scene.Clear();
            scenes[name]();
        }
    }
}

namespace UnityEngine.Rendering
{
    public class Volume : Component
    {
        public VolumeProfile profile = new();
    }

    public class VolumeProfile
    {
        public List<VolumeComponent> components = new();
        public bool TryGet<T>(out T component) where T : VolumeComponent
        {
            return (component = (T)components.Find(c => c is T)) != null;
        }
    }

    public class VolumeComponent { }

    public class FloatParameter
    {
        public bool overrideState;
        float v;
        public float value { get => v; set => Console.WriteLine("hue shift " + (v = value)); }
    }
}

namespace UnityEngine.Rendering.Universal
{
    public class ColorAdjustments : VolumeComponent
    {
        public FloatParameter hueShift = new();
    }
}

namespace TMPro
{
    public class TextMeshPro : Component
    {
        string t;
        public string text { get => t; set => Console.Write(value == t ? "" : gameObject.name + ": " + (t = value) + "\n"); }
    }

    public class TextMeshProUGUI : TextMeshPro { }
}
