// The start: a console host doing the Unity player's part, as the phone would. It registers the
// scene builders (Cenas), loads a scene, runs the frames, feeds typed input and prints the screen.
// No game logic lives here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Hospedeiro
{
    /// <summary>What each button, slider or dropdown of the scene calls, as its OnClick would.</summary>
    public static readonly Dictionary<string, (GameObject controle, Action<string> acao)> toques =
        new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Ends both the input loop in Main and a running frames command. It is set by quit, or by
    /// Application.quitting through Encerrar.
    /// </summary>
    public static bool encerrado;

    public static void Main(string[] args)
    {
        Iniciar(args.Length > 0 ? args[0] : "Menu");
        string linha;
        // Also stops at the end of input, when ReadLine returns null.
        while (!encerrado && (linha = Console.ReadLine()) != null)
        {
            // Only malformed commands are caught: "frames" with no count throws
            // IndexOutOfRangeException, "frames x" throws FormatException and "key Foo" throws
            // ArgumentException. Each prints "? " with the message and the loop goes on. Any other
            // exception ends the program.
            try { Comando(linha); }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("? " + e.Message);
            }
        }
    }

    public static void Iniciar(string cena)
    {
        // Each builder clears toques first, so the controls of the previous scene can no longer be
        // tapped.
        Player.Scenes["Menu"] = () => { toques.Clear(); Cenas.Menu(); };
        Player.Scenes["Jogo"] = () => { toques.Clear(); Cenas.Jogo(); };
        // Removing before adding keeps a single subscription when Iniciar runs more than once.
        Application.quitting -= Encerrar;
        Application.quitting += Encerrar;
        encerrado = false;
        Player.Load(cena);
    }

    static void Encerrar() => encerrado = true;

    /// <summary>
    /// Uses the invariant culture, so "0.5" is one half whatever the machine's locale.
    /// </summary>
    public static float Numero(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    public static void Comando(string linha)
    {
        // Empty entries are dropped, so extra spaces do no harm. A blank line gives an empty
        // array, whose FirstOrDefault is null.
        var p = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (p.FirstOrDefault())
        {
            case null: break;
            case "frames":
                for (int i = int.Parse(p[1]); i > 0 && !encerrado; i--) Player.Frame();
                break;
            case "tilt": Input.acceleration = new Vector3(Numero(p[1]), p.Length > 2 ? Numero(p[2]) : 0, 0); break;
            case "key": Player.Press(Enum.Parse<KeyCode>(p[1], true)); break;
            case "tap":
                // The lookup ignores case, and a control that is registered but not active in the
                // hierarchy is reported as absent. Without a value, the action gets "0".
                if (toques.TryGetValue(p[1], out var t) && t.controle.activeInHierarchy) t.acao(p.Length > 2 ? p[2] : "0");
                else Console.WriteLine(p[1] + " is not on this screen");
                break;
            case "show": Mostrar(); break;
            case "quit": encerrado = true; break;
            default: Console.WriteLine("commands: frames N | tilt X [Y] | key Space|Escape | tap NAME [VALUE] | show | quit"); break;
        }
    }

    static void Mostrar()
    {
        Console.WriteLine("== " + SceneManager.GetActiveScene().name);
        foreach (var g in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            var s = g.name + " " + g.transform.position;
            if (!g.transform.rotation.Equals(default(Quaternion))) s += " rot " + g.transform.rotation.eulerAngles;
            if (g.GetComponent<Text>() is Text txt) s += $" \"{txt.text}\" {txt.color}";
            if (g.GetComponent<Image>() is Image img) s += " sprite " + img.sprite?.name;
            if (g.GetComponent<Renderer>() is Renderer r && r.material) s += " material " + r.material.name;
            if (g.GetComponent<Light>() is Light l) s += $" light {l.intensity:0.00}";
            if (g.GetComponent<Slider>() is Slider sl) s += $" value {sl.value:0.##}";
            // The dropdown's value is an index into QualitySettings.names.
            if (g.GetComponent<Dropdown>() is Dropdown d) s += " " + QualitySettings.names[d.value];
            if (g.GetComponent<AudioSource>() is AudioSource a) s += $" volume {a.volume:0.##}";
            if (g.GetComponent<Animator>() is Animator an) s += $" animation speed {an.speed:0.##}";
            Console.WriteLine(s);
        }
        // Lists only the controls whose objects are active in the hierarchy, which is the same
        // test tap uses.
        Console.WriteLine("tap: " + string.Join(" ", toques.Where(t => t.Value.controle.activeInHierarchy).Select(t => t.Key)));
    }
}
