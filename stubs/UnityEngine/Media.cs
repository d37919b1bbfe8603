// Stands in for the Unity engine (a plain stand-in, not the engine): sound sources play for their
// clip's length or until stopped; animators keep the state last played and the floats set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public bool mute;
        /// <summary>What the scene gives the source: whether it loops, and its clip's length in seconds.</summary>
        public bool loop;
        public float clipLength;
        public int playCount { get; private set; }

        bool playing;
        float startedAt;

        /// <summary>From Play() until Stop(), or until the clip's length has passed unless it loops.</summary>
        public bool isPlaying => playing && (loop || Time.time - startedAt <= clipLength);

        public void Play()
        {
            playing = true;
            startedAt = Time.time;
            playCount++;
        }

        public void Stop() => playing = false;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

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
        // Animations are not played here and nothing reads a bool back.
        public void SetBool(string name, bool value) { }
    }
}
