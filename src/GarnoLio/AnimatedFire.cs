using UnityEngine;

namespace GarnoLio
{
    /// <summary>
    /// Flickers a Light like a fire by sampling Perlin noise over time and mapping it between
    /// MinIntensity and MaxIntensity.
    /// </summary>
    [RequireComponent(typeof(Light))]
    public class AnimatedFire : MonoBehaviour
    {
        Light light;

        private float initialRandom;

        public float MinIntensity = 4f;
        public float MaxIntensity = 6f;
        public float Speed = 1f;

        private void Awake()
        {
            light = GetComponent<Light>();
        }

        void Start()
        {
            // A random row in the noise field keeps several fires from flickering in step.
            initialRandom = Random.Range(0.0f, ushort.MaxValue);
        }

        void Update()
        {
            // Time moves along the other noise axis, and Speed sets how quickly the value wanders.
            var perlinValue = Mathf.PerlinNoise(initialRandom, Speed * Time.time);
            // Lerp clamps its factor, so the intensity stays within the two limits.
            light.intensity = Mathf.Lerp(MinIntensity, MaxIntensity, perlinValue);
        }
    }
}
