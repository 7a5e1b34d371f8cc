// Each job of the game run through its own scripts, joined as the example's scenes join them and
// driven by the commands a user types; then the rules those jobs rest on.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jogos
{
    static string Saida(Action acao)
    {
        var antes = Console.Out;
        var saida = new StringWriter();
        Console.SetOut(saida);
        try { acao(); }
        finally { Console.SetOut(antes); }
        return saida.ToString();
    }

    /// <summary>Loads a scene on fresh prefs and a fixed seed; antes sets what the player brings.</summary>
    static string Abrir(string cena, Action antes = null) => Saida(() =>
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Input.acceleration = Vector3.zero;
        ControlePlayer.isShielded = false;
        MuteSwitch.isMuted = true;
        UnityEngine.Random.InitState(7);
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        antes?.Invoke();
        Hospedeiro.Iniciar(cena);
    });

    static string Digitar(params string[] comandos) => Saida(() => Array.ForEach(comandos, Hospedeiro.Comando));

    static string Linha(string nome) => Digitar("show").Split('\n').FirstOrDefault(l => l.StartsWith(nome + " ("));

    static T Achar<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    static GameObject Objeto(string nome) => UnityEngine.Object.FindObjectsOfType<GameObject>().FirstOrDefault(g => g.name == nome);

    static Transform Raposa => Achar<ControlePlayer>().transform;

    /// <summary>Sends the obstacles into the fox's lane, with no bonus on the way, until the run ends.</summary>
    static string Bater()
    {
        Achar<AppleSpawner>().ChanceSpawn = 0;
        Achar<ObstaculosManager>().LocationX = new[] { 0f };
        string saida = Digitar("frames 1");
        for (int i = 0; i < 1000 && ControlePlayer.isOnGame; i++) saida += Digitar("frames 1");
        return saida;
    }

    /// <summary>Places one of the spawner's bonus items right ahead of the fox and lets it arrive.</summary>
    static string Pegar(int item)
    {
        var bonus = Achar<AppleSpawner>().Bonus[item];
        UnityEngine.Object.Instantiate(bonus, new Vector3(0, 0.5f, 3), bonus.transform.rotation);
        return Digitar("frames 30");
    }

    [Fact]
    public void Loja_abre_compra_com_macas_e_fecha()
    {
        Abrir("Menu", () => PlayerPrefs.SetInt("apples", 120));
        Assert.Contains("Skin1 is not on this screen", Digitar("frames 1", "tap IrLoja", "frames 90", "tap Skin1"));
        Digitar("frames 10", "tap Skin1", "tap Voltar", "frames 100");
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("own1"), PlayerPrefs.GetInt("idSkinAtual")));
        Assert.Contains("\": 70\"", Linha("Macas"));
    }

    [Fact]
    public void Loja_escolhe_as_compradas_e_nao_vende_sem_macas_nem_as_bonus()
    {
        Abrir("Menu", () => { PlayerPrefs.SetInt("apples", 1499); PlayerPrefs.SetInt("own3", 1); });
        var loja = Achar<LojaSkins>();
        (int, int, int) Estado(int id) => (PlayerPrefs.GetInt("apples"), PlayerPrefs.GetInt("own" + id), PlayerPrefs.GetInt("idSkinAtual"));
        loja.EscolherSkin(3);
        Assert.Equal((1499, 1, 3), Estado(3));
        loja.EscolherSkin(11);
        Assert.Equal((1499, 0, 3), Estado(11));
        PlayerPrefs.SetInt("apples", 9999);
        loja.EscolherSkin(12);
        Assert.Equal((9999, 0, 3), Estado(12));
        loja.EscolherSkin(0);
        Assert.Equal(0, PlayerPrefs.GetInt("idSkinAtual"));
    }

    [Fact]
    public void Corrida_acelera_e_o_mundo_vem_ate_a_raposa()
    {
        Abrir("Jogo");
        Digitar("frames 1");
        float z = Objeto("Cenario0").transform.position.z;
        Digitar("frames 100");
        Assert.InRange(ControladorVelocidade.GlobalSpeed, 10.9f, 11.1f);
        Assert.InRange(Objeto("Cenario0").transform.position.z, z - 22, z - 20);
        Assert.Equal(ControladorVelocidade.GlobalSpeed * 3 / 48, Raposa.GetComponent<Animator>().speed, 0.01f);
        Assert.Equal(100 * 10.5f * 0.003f, Pontos.ScoreGame, 0.1f);
        Achar<ControladorVelocidade>().velocidadeMaxima = 11.5f;
        Digitar("frames 100");
        Assert.Equal(11.5f, ControladorVelocidade.GlobalSpeed);
        Bater();
        Digitar("frames 1");
        Assert.Equal(0, ControladorVelocidade.GlobalSpeed);
    }

    [Fact]
    public void Toda_rolagem_abaixo_da_chance_faz_aparecer_algo()
    {
        Abrir("Jogo");
        var spawner = Achar<AppleSpawner>();
        spawner.ChanceSpawn = 100;
        spawner.TempoEntreSpawn = 0;
        Digitar("frames 1");
        for (int i = 0; i < 200; i++)
        {
            int antes = UnityEngine.Object.FindObjectsOfType<AppleRotator>().Length;
            Digitar("frames 1");
            Assert.True(UnityEngine.Object.FindObjectsOfType<AppleRotator>().Length > antes);
        }
    }

    [Fact]
    public void Obstaculos_saem_do_conjunto_e_voltam_depois_da_raposa()
    {
        Abrir("Jogo");
        Achar<ObstaculosManager>().LocationX = new[] { -3f };
        Digitar("frames 105");
        int id = Array.IndexOf(ObstaculosManager.podeUsarObstaculos, 0);
        var obstaculo = Achar<ObstaculosManager>().obstaculos[id];
        Assert.Equal((-3f, 1), (obstaculo.transform.position.x, ObstaculosManager.podeUsarObstaculos.Count(p => p == 0)));
        for (int i = 0; i < 500 && obstaculo.activeSelf; i++) Digitar("frames 1");
        Assert.Equal(1, ObstaculosManager.podeUsarObstaculos[id]);
        Assert.True(obstaculo.transform.position.z < -10);
        Assert.True(ControlePlayer.isOnGame);
    }
}
