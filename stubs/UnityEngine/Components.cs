// Stand-in for Unity's built-in components (UnityEngine): physics holders read by the plain physics
// of Player, the speaker (AudioSource prints what it plays) and plain holders for lights, animation,
// particles, renderers and art.
using System;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool useGravity { get; set; } = true;
    }

    public class Collider : Component
    {
        public bool isTrigger { get; set; }
    }

    /// <summary>A box centred on its object's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject outro) => gameObject = outro;
    }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;

        public void Play() => Console.WriteLine($"[som] {clip?.name} volume {volume:0.##}");

        public void PlayOneShot(AudioClip clip, float volumeScale) =>
            Console.WriteLine($"[som] {clip?.name} volume {volume * volumeScale:0.##}");
    }

    public class AudioClip : Object { }
    public class Material : Object { }
    public class Sprite : Object { }

    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1;
    }

    /// <summary>Holds the playback speed; the animation states themselves are not played.</summary>
    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1;
        public void SetBool(string name, bool value) { }
    }

    public class ParticleSystem : Component
    {
        float taxa;
        public EmissionModule emission => new EmissionModule(this);

        public struct EmissionModule
        {
            readonly ParticleSystem sistema;
            internal EmissionModule(ParticleSystem sistema) => this.sistema = sistema;
            public float rateOverTime { get => sistema.taxa; set => sistema.taxa = value; }
        }
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class SkinnedMeshRenderer : Renderer { }
}
