// Stand-in for the Unity engine: not Unity's code, written for this project from what its scripts
// call. With no art, sound or renderer, these only record what they are told.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Keeps its parameters; no clips run, so no state is ever entered.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public bool applyRootMotion = true;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v;
        /// <summary>A trigger stays set, as no transition consumes it.</summary>
        public void SetTrigger(string name) => parameters[name] = true;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => default;
    }

    public struct AnimatorStateInfo
    {
        public bool IsName(string name) => false;
    }

    public class AudioSource : Behaviour
    {
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioClip : Object { }

    namespace Audio
    {
        public class AudioMixer : Object
        {
            readonly Dictionary<string, float> values = new Dictionary<string, float>();
            public bool SetFloat(string name, float value) { values[name] = value; return true; }
            public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
        public Material material { get => sharedMaterial; set => sharedMaterial = value; }
    }

    public class TrailRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        [SerializeField] Vector3[] positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
    }

    public class Material : Object { }

    public class Light : Behaviour { }

    public class Camera : Behaviour { }

    public static class QualitySettings
    {
        static int level;
        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    /// <summary>Editor drawing: nothing is drawn here.</summary>
    public static class Gizmos
    {
        public static Color color;
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }
}
