// Stand-in for the Unity engine (UnityEngine): the built-in components and assets the scripts use.
// Nothing is simulated or drawn: each keeps its state for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture2D : Object
    {
    }

    public class Font : Object
    {
    }

    public class GUISkin : Object
    {
        public Font font;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public void SetTexture(string name, Texture2D texture) { properties[name] = texture; }
        public void SetTextureOffset(string name, Vector2 offset) { properties[name + "_offset"] = offset; }
        public void SetColor(string name, Color color) { properties[name + "_color"] = color; }
        public Texture2D GetTexture(string name) { return Get<Texture2D>(name); }
        public Vector2 GetTextureOffset(string name) { return Get<Vector2>(name + "_offset"); }
        public Color GetColor(string name) { return Get<Color>(name + "_color"); }

        T Get<T>(string key)
        {
            object value;
            return properties.TryGetValue(key, out value) ? (T)value : default(T);
        }
    }

    public class Renderer : Component
    {
        Material ownMaterial;

        public Material material
        {
            get { return ownMaterial ?? (ownMaterial = new Material()); }
            set { ownMaterial = value; }
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    // Keeps the state that the scripts give it; AddForce gives the velocity of one 0.02 s physics step.
    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;
        bool sleeping;

        public bool IsSleeping() { return sleeping; }
        public void Sleep() { sleeping = true; }
        public void WakeUp() { sleeping = false; }

        public void AddForce(Vector3 force)
        {
            velocity = velocity + force * 0.02f;
            sleeping = false;
        }
    }

    // A box of the transform's localScale round its position.
    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
        public Collider collider;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1;
        float playingUntil;

        public bool isPlaying { get { return clip && Time.time < playingUntil; } }

        public void Play()
        {
            if (!clip) return;
            playingUntil = Time.time + clip.length;
            Engine.sounds.Add(clip.name);
        }

        public void Stop()
        {
            playingUntil = 0;
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (clip) Engine.sounds.Add(clip.name);
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    // Orthographic: the screen's centre is the camera's x, y and its half height is orthographicSize; rays run along +z.
    public class Camera : Component
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                // Any object with a Camera component qualifies here, whatever its tag; Unity
                // returns the first enabled camera tagged MainCamera.
                GameObject holder = Engine.scene.Find(g => g.GetComponent<Camera>());
                return holder ? holder.GetComponent<Camera>() : null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 p = transform.position;
            return new Ray { origin = new Vector3(p.x + (position.x - Screen.width / 2f) * unit, p.y + (position.y - Screen.height / 2f) * unit, p.z), direction = Vector3.forward };
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            foreach (GameObject gameObject in Engine.scene)
            {
                Collider collider = gameObject.collider;
                if (!collider) continue;
                // near starts at 0, so a box containing the ray's origin is hit at distance 0.
                // Unity's Raycast does not report a collider the ray starts inside.
                float near = 0, far = distance;
                Vector3 centre = collider.transform.position, size = collider.transform.localScale;
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    float o = ray.origin[i], d = ray.direction[i], low = centre[i] - Math.Abs(size[i]) / 2, high = centre[i] + Math.Abs(size[i]) / 2;
                    if (d == 0)
                    {
                        if (o < low || o > high) near = float.MaxValue;
                        continue;
                    }
                    near = Math.Max(near, Math.Min((low - o) / d, (high - o) / d));
                    far = Math.Min(far, Math.Max((low - o) / d, (high - o) / d));
                }
                if (near <= far && near < hitInfo.distance) hitInfo = new RaycastHit { collider = collider, distance = near };
            }
            return hitInfo.collider;
        }
    }
}
