// Stand-in for Unity's math types (UnityEngine): vectors, rotations as Euler angles, colours,
// Mathf and Random, with only the members the game calls.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => default;
        public static Vector3 up => new Vector3(0, 1, 0);

        public float this[int i]
        {
            // Unity throws for an index other than 0, 1 or 2; here every index other than 0 and 1
            // reads and writes z.
            get => i == 0 ? x : i == 1 ? y : z;
            set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles { get; private set; }

        public static Quaternion Euler(Vector3 euler)
        {
            // Unity converts the angles into a rotation; this stub only wraps each one into 0 to
            // 360, so 370 becomes 10 and -90 becomes 270.
            for (int i = 0; i < 3; i++) euler[i] = (euler[i] % 360 + 360) % 360;
            return new Quaternion { eulerAngles = euler };
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f);
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
        public static float Sin(float f) => MathF.Sin(f);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);

        /// <summary>Smooth value noise in 0..1 (not Perlin's gradients): the same point gives the same value.</summary>
        public static float PerlinNoise(float x, float y)
        {
            int xi = (int)MathF.Floor(x), yi = (int)MathF.Floor(y);
            float fx = x - xi, fy = y - yi;
            fx = fx * fx * (3 - 2 * fx);
            fy = fy * fy * (3 - 2 * fy);
            return Lerp(Lerp(Ruido(xi, yi), Ruido(xi + 1, yi), fx), Lerp(Ruido(xi, yi + 1), Ruido(xi + 1, yi + 1), fx), fy);
        }

        static float Ruido(int x, int y)
        {
            uint h = (uint)(x * 374761393 + y * 668265263);
            h = (h ^ (h >> 13)) * 1274126177;
            return (h & 0xFFFF) / 65535f;
        }
    }

    public static class Random
    {
        static System.Random gerador = new System.Random();
        public static void InitState(int seed) => gerador = new System.Random(seed);
        public static int Range(int minInclusive, int maxExclusive) => gerador.Next(minInclusive, maxExclusive);
        /// <summary>
        /// Unity's float Range can return maxInclusive; NextDouble stays below 1, so this one never
        /// does.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)gerador.NextDouble() * (maxInclusive - minInclusive);
    }
}
