// Stand-in for the Unity engine (UnityEngine): legacy Animation. A clip is a set of curves that write script
// fields (a float field, or a float member of a struct field) of the components on the same game object.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class AnimationCurve
    {
        float timeStart, valueStart, timeEnd, valueEnd;

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve { timeStart = timeStart, valueStart = valueStart, timeEnd = timeEnd, valueEnd = valueEnd };
        }

        public float Evaluate(float time)
        {
            if (time <= timeStart || timeEnd <= timeStart) return time <= timeStart ? valueStart : valueEnd;
            return valueStart + (valueEnd - valueStart) * Math.Min(1, (time - timeStart) / (timeEnd - timeStart));
        }

        internal float end { get { return timeEnd; } }
    }

    public class AnimationClip : Object
    {
        public float length;
        readonly List<(Type type, string property, AnimationCurve curve)> curves = new List<(Type, string, AnimationCurve)>();

        /// <summary>
        /// relativePath is ignored here, so a curve always targets components on the animated
        /// object itself; Unity uses the path to reach child objects.
        /// </summary>
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            curves.Add((type, propertyName, curve));
            length = Math.Max(length, curve.end);
        }

        internal void Apply(GameObject target, float time)
        {
            foreach (var (type, property, curve) in curves)
            {
                Component component = target.GetComponent(type);
                string[] path = property.Split('.');
                FieldInfo field = type.GetField(path[0]);
                if (!component || field == null) continue;
                object value = curve.Evaluate(time);
                if (path.Length > 1)
                {
                    object boxed = field.GetValue(component);
                    boxed.GetType().GetField(path[1]).SetValue(boxed, value);
                    value = boxed;
                }
                field.SetValue(component, value);
            }
        }
    }

    public class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public float speed = 1;
        public float time;
        public bool enabled;
    }

    public class Animation : Component
    {
        public AnimationClip clip;
        readonly List<AnimationState> states = new List<AnimationState>();

        public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }

        public bool isPlaying { get { return states.Exists(s => s.enabled); } }

        public bool IsPlaying(string name)
        {
            AnimationState state = this[name];
            return state != null && state.enabled;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            states.Add(new AnimationState { name = newName, clip = clip });
            if (!this.clip) this.clip = clip;
        }

        public void Play()
        {
            Play(states.Find(s => s.clip == clip));
        }

        // A clip name with no clip plays nothing.
        public void Play(string name)
        {
            Play(this[name]);
        }

        /// <summary>
        /// Here this switches at once, with no blending, exactly like Play; Unity's CrossFade fades
        /// the new clip in over a default 0.3 seconds.
        /// </summary>
        public void CrossFade(string name)
        {
            Play(this[name]);
        }

        void Play(AnimationState state)
        {
            if (state == null) return;
            if (!state.enabled) state.time = 0;
            foreach (AnimationState other in states) other.enabled = false;
            state.enabled = true;
        }

        public void Stop(string name)
        {
            AnimationState state = this[name];
            if (state != null) state.enabled = false;
        }

        internal void Sample(float deltaTime)
        {
            foreach (AnimationState state in states.ToArray())
            {
                if (!state.enabled) continue;
                state.time = Math.Min(state.time + deltaTime * state.speed, state.clip.length);
                state.enabled = state.time < state.clip.length;
                state.clip.Apply(gameObject, state.time);
            }
        }

        internal override void CopyTo(Component clone, Dictionary<Object, Object> copies)
        {
            base.CopyTo(clone, copies);
            foreach (AnimationState state in states)
                ((Animation)clone).states.Add(new AnimationState { name = state.name, clip = state.clip, speed = state.speed });
        }
    }
}
