// Stand-in for Unity's built-in components the scripts use: Rigidbody2D, Collider2D,
// CircleCollider2D, AudioSource, AudioClip, Animator, Renderer, SpriteRenderer, Material and
// ParticleEmitter. They keep state only: nothing is drawn or heard.
namespace UnityEngine
{
    /// <summary>Moved by Engine's physics step: AddForce changes the velocity by force / mass over the step.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        internal Vector2 force;

        public void AddForce(Vector2 added) { force += added; }
    }

    public class Collider2D : Behaviour { }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal float WorldRadius()
        {
            Vector3 scale = transform.lossyScale;
            return radius * System.Math.Max(System.Math.Abs(scale.x), System.Math.Abs(scale.y));
        }
    }

    public enum AudioType { UNKNOWN, MPEG, OGGVORBIS, WAV }

    /// <summary>A clip holds audio when it has samples; the host makes one with Create.</summary>
    public class AudioClip : Object
    {
        public int samples { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        bool playing;

        /// <summary>True after Play only when the clip holds audio, until Stop.</summary>
        public bool isPlaying { get { return playing; } }

        public void Play() { playing = clip != null && clip.samples > 0; }
        public void Stop() { playing = false; }

        /// <summary>Nothing pauses a source here, so there is nothing to resume.</summary>
        public void UnPause() { }
    }

    public class Animator : Behaviour
    {
        internal readonly System.Collections.Generic.List<string> triggers = new System.Collections.Generic.List<string>();

        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class Material
    {
        public Color color = Color.white;
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        Material ownMaterial;

        public Material material { get { return ownMaterial ?? (ownMaterial = new Material()); } set { ownMaterial = value; } }
    }

    public class SpriteRenderer : Renderer { }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }
}
