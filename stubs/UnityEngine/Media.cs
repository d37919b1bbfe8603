// Stands in for the Unity engine (a plain stand-in, not the engine): sound sources and animators keep
// what they were asked to play and set, for callers and tests to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public bool mute;
        public bool isPlaying { get; private set; }
        public int playCount { get; private set; }

        public void Play()
        {
            isPlaying = true;
            playCount++;
        }

        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public float speed = 1;
        /// <summary>The state last played (a hash is kept as its number) and how often Play was called.</summary>
        public string state { get; private set; }
        public int playCount { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
            playCount++;
        }

        public void Play(int stateNameHash) => Play(stateNameHash.ToString());
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
    }
}
