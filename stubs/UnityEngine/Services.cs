// Stand-in for Unity's static services (UnityEngine): time, input set by the host, PlayerPrefs kept
// in a file beside the program, the application (language from the machine's culture, Android
// player), quality levels, the log, and the enums the game names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Static services kept in process memory, with PlayerPrefs read once from a file beside the
    /// program and rewritten after every change.
    /// </summary>
    public enum KeyCode { Space, Escape }
    public enum Space { World, Self }
    public enum SystemLanguage { English, Portuguese }
    public enum RuntimePlatform { Android, IPhonePlayer }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> teclas = new();
        public static Vector3 acceleration { get; set; }
        public static bool GetKeyDown(KeyCode key) => teclas.Contains(key);
    }

    public static class PlayerPrefs
    {
        static readonly string arquivo = Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");
        static readonly Dictionary<string, string> valores = File.Exists(arquivo)
            ? File.ReadAllLines(arquivo).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new();

        public static int GetInt(string key) => valores.TryGetValue(key, out var v) && v[0] == 'i' ? int.Parse(v[1..]) : 0;

        public static float GetFloat(string key) =>
            valores.TryGetValue(key, out var v) && v[0] == 'f' ? float.Parse(v[1..], CultureInfo.InvariantCulture) : 0;

        public static void SetInt(string key, int value) => Gravar(key, "i" + value);
        public static void SetFloat(string key, float value) => Gravar(key, "f" + value.ToString(CultureInfo.InvariantCulture));

        public static void DeleteAll()
        {
            valores.Clear();
            Salvar();
        }

        static void Gravar(string key, string valor)
        {
            valores[key] = valor;
            Salvar();
        }

        static void Salvar() => File.WriteAllLines(arquivo, valores.Select(p => p.Key + "=" + p.Value));
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage =>
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "pt" ? SystemLanguage.Portuguese : SystemLanguage.English;
        /// <summary>
        /// Always Android here, unlike Unity, which reports the platform actually running.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static int targetFrameRate { get; set; } = 30;
        public static event Action quitting;
        /// <summary>
        /// Quit only raises quitting here; Unity's also closes the player.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    public static class QualitySettings
    {
        static int nivel = 2;
        public static string[] names { get; } = { "Low", "Medium", "High" };
        public static int GetQualityLevel() => nivel;
        public static void SetQualityLevel(int index) => nivel = index;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
