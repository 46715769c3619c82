// Stand-in for the Unity engine: the components the scripts use. They keep their state, and sounds and
// animations print one line each when played.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class Texture : Object { }

    public class Material
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 textureOffset;
        public void SetTextureOffset(string name, Vector2 value) => textureOffset = value;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        public Material[] materials => new[] { material };
    }

    public class Light : Component
    {
        public Color color = Color.white;
        public float intensity = 1;
        public int cullingMask = -1;
    }

    public class Animation : Component
    {
        public string playing;
        public void Play(string animation)
        {
            playing = animation;
            Debug.Log("animation " + name + ": " + animation);
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public string played;
        public bool isPlaying;

        public void Play() { isPlaying = true; Played(clip); }
        public void Pause() { isPlaying = false; Debug.Log("sound " + name + ": paused"); }
        public void PlayOneShot(AudioClip oneShot) => Played(oneShot);
        void Played(AudioClip c)
        {
            played = c?.name;
            Debug.Log("sound " + name + ": " + played);
        }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position) => Debug.Log("sound at " + position + ": " + c?.name);
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class MeshCollider : Collider { }

    [Flags]
    public enum CollisionFlags { None = 0, CollidedBelow = 4 }

    // The world has a flat floor at y = 0.
    public class CharacterController : Collider
    {
        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            bool below = p.y <= 0;
            if (below) { p.y = 0; }
            transform.position = p;
            return below ? CollisionFlags.CollidedBelow : CollisionFlags.None;
        }
    }

    // Moves by its velocity each frame; there is no other physics.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public static class Physics
    {
        public static void IgnoreCollision(Collider a, Collider b, bool ignore) { }
    }

    public class Camera : Component
    {
        public static Camera main => Engine.Active<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera");
    }

    public class ControllerColliderHit
    {
        public GameObject gameObject;
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class RawImage : Component
    {
        public Texture texture;
    }

    // A UI button: the host clicks it by the text on its object.
    public class Button : Component
    {
        public Action onClick;
    }
}

namespace UnityStandardAssets.Characters.FirstPerson
{
    // Stand-in for the standard assets' first-person controller: the scripts only disable it.
    public class FirstPersonController : UnityEngine.MonoBehaviour { }
}
