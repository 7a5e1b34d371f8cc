// Each feature of the game run through its own scripts, joined as the example's scenes join them and
// driven by the commands a user types; then the rules those features rest on.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a scene through Abrir on wiped prefs, drives it with host commands through
/// Digitar, and checks the captured console text, static game fields, PlayerPrefs and scene
/// objects; since the stub player, prefs and game flags are static and shared, parallel runs are
/// disabled and every test reloads its scene first.
/// </summary>
public class Jogos
{
    /// <summary>
    /// Captures everything written to the console while the action runs; the finally restores the
    /// previous writer even when an assertion or the action throws, so later output is not lost.
    /// </summary>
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
        // Prefs and input are reset before antes runs, so antes can seed values (record, apples,
        // skin) that the scene reads when it is built.
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Input.acceleration = Vector3.zero;
        // Effects start muted so most outputs carry no effect sounds; the tests that count or
        // expect effect sounds set isMuted to false after Abrir.
        MuteSwitch.isMuted = true;
        // A fixed seed makes random choices such as weather and bonus rolls repeat from run to
        // run.
        UnityEngine.Random.InitState(7);
        // The stub's systemLanguage reads CurrentUICulture, so the invariant culture gives English
        // texts unless antes sets another culture.
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        antes?.Invoke();
        Hospedeiro.Iniciar(cena);
    });

    static string Digitar(params string[] comandos) => Saida(() => Array.ForEach(comandos, Hospedeiro.Comando));

    /// <summary>
    /// Returns null when the screen shows no element with that name, which several tests use to
    /// check that something is hidden.
    /// </summary>
    static string Linha(string nome) => Digitar("show").Split('\n').FirstOrDefault(l => l.StartsWith(nome + " ("));

    static T Achar<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    static GameObject Objeto(string nome) => UnityEngine.Object.FindObjectsOfType<GameObject>().FirstOrDefault(g => g.name == nome);

    static Transform Raposa => Achar<ControlePlayer>().transform;

    /// <summary>Sends the obstacles into the fox's lane, with no bonus on the way, until the run ends.</summary>
    static string Bater()
    {
        // No bonus rolls succeed and every obstacle uses lane x 0, where the fox runs when
        // untilted, so obstacles keep hitting it.
        Achar<AppleSpawner>().ChanceSpawn = 0;
        Achar<ObstaculosManager>().LocationX = new[] { 0f };
        string saida = Digitar("frames 1");
        // Steps one frame at a time until isOnGame turns false, capped at 1000 frames, and returns
        // all output so callers can count sounds.
        for (int i = 0; i < 1000 && ControlePlayer.isOnGame; i++) saida += Digitar("frames 1");
        return saida;
    }

    /// <summary>Places one of the spawner's bonus items right ahead of the fox and lets it arrive.</summary>
    static string Pegar(int item)
    {
        var bonus = Achar<AppleSpawner>().Bonus[item];
        // The copy goes into lane 0 at height 0.5, 3 units ahead, and 30 frames (0.6 s) let it
        // reach the fox.
        UnityEngine.Object.Instantiate(bonus, new Vector3(0, 0.5f, 3), bonus.transform.rotation);
        return Digitar("frames 30");
    }

    [Fact]
    public void Recorde_no_menu_e_raposas_bonus()
    {
        // With a record of 4500 and a Portuguese culture, the menu greets in Portuguese and owns12
        // to own14 become 1 while own15 stays 0.
        Abrir("Menu", () => { PlayerPrefs.SetFloat("Recorde", 4500); CultureInfo.CurrentUICulture = new CultureInfo("pt-BR"); });
        Assert.Contains("\"Recorde: 4500\"", Digitar("frames 1", "show"));
        Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { 12, 13, 14, 15 }.Select(i => PlayerPrefs.GetInt("own" + i)));
        // A record of 1999 shows the English text and unlocks none of them, so own12 stays 0.
        Abrir("Menu", () => PlayerPrefs.SetFloat("Recorde", 1999));
        Assert.Contains("\"HighScore: 1999\"", Digitar("frames 1", "show"));
        Assert.Equal(0, PlayerPrefs.GetInt("own12"));
    }

    [Fact]
    public void Total_de_macas_no_menu()
    {
        Abrir("Menu", () => PlayerPrefs.SetInt("apples", 42));
        Digitar("frames 1");
        Assert.Contains("\": 42\"", Linha("Macas"));
    }

    [Fact]
    public void Jogar_e_voltar_ao_menu_pelo_fim_de_jogo()
    {
        Abrir("Menu");
        // LoadScene is only queued and runs at the end of the next frame, hence the frame after
        // the tap.
        Digitar("frames 1", "tap Jogar", "frames 1");
        Assert.Equal("Jogo", SceneManager.GetActiveScene().name);
        Bater();
        Digitar("tap Menu", "frames 1");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Loja_abre_compra_com_macas_e_fecha()
    {
        Abrir("Menu", () => PlayerPrefs.SetInt("apples", 120));
        // Ninety frames after opening the shop, Skin1 is still not tappable; ten frames more it
        // is.
        Assert.Contains("Skin1 is not on this screen", Digitar("frames 1", "tap IrLoja", "frames 90", "tap Skin1"));
        Digitar("frames 10", "tap Skin1", "tap Voltar", "frames 100");
        // Buying Skin1 costs 50 apples (120 becomes 70), marks it owned and makes it the current
        // skin.
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("own1"), PlayerPrefs.GetInt("idSkinAtual")));
        Assert.Contains("\": 70\"", Linha("Macas"));
    }

    [Fact]
    public void Loja_escolhe_as_compradas_e_nao_vende_sem_macas_nem_as_bonus()
    {
        Abrir("Menu", () => { PlayerPrefs.SetInt("apples", 1499); PlayerPrefs.SetInt("own3", 1); });
        var loja = Achar<LojaSkins>();
        (int, int, int) Estado(int id) => (PlayerPrefs.GetInt("apples"), PlayerPrefs.GetInt("own" + id), PlayerPrefs.GetInt("idSkinAtual"));
        // An owned skin is chosen without cost.
        loja.EscolherSkin(3);
        Assert.Equal((1499, 1, 3), Estado(3));
        // 1499 apples cannot buy skin 11, so nothing changes.
        loja.EscolherSkin(11);
        Assert.Equal((1499, 0, 3), Estado(11));
        PlayerPrefs.SetInt("apples", 9999);
        // Skin 12 is not sold even with 9999 apples, and the choice stays 3.
        loja.EscolherSkin(12);
        Assert.Equal((9999, 0, 3), Estado(12));
        loja.EscolherSkin(0);
        Assert.Equal(0, PlayerPrefs.GetInt("idSkinAtual"));
    }

    [Fact]
    public void Raposa_veste_a_skin_escolhida_no_menu_e_no_jogo()
    {
        Abrir("Menu", () => PlayerPrefs.SetInt("idSkinAtual", 7));
        Assert.Contains("material Raposa7", Digitar("frames 1", "show"));
        Abrir("Jogo", () => PlayerPrefs.SetInt("idSkinAtual", 7));
        Assert.Contains("material Raposa7", Digitar("frames 1", "show"));
    }

    [Fact]
    public void Qualidade_grafica_pelo_dropdown()
    {
        Abrir("Menu");
        // Abrir wipes prefs, so the reopened menu reads "Low" from the quality level the static
        // stub kept.
        Digitar("frames 1", "tap Qualidade 0");
        Abrir("Menu");
        Digitar("frames 1");
        Assert.EndsWith("Low", Linha("Qualidade"));
    }

    [Fact]
    public void Volume_da_musica_segue_o_slider()
    {
        Abrir("Menu");
        Digitar("frames 1", "tap Volume 0.3");
        Assert.EndsWith("volume 0.3", Linha("Musica"));
    }

    [Fact]
    public void Musica_toca_quando_a_cena_comeca()
    {
        Assert.Contains("[som] trilhaMenu", Abrir("Menu"));
        Assert.Contains("[som] trilhaJogo", Digitar("tap Jogar", "frames 1"));
    }

    [Fact]
    public void Botao_mudo_liga_e_desliga_os_efeitos()
    {
        Abrir("Menu");
        Digitar("frames 1", "tap Jogar", "frames 2");
        // Effects are still muted from Abrir, so the jump plays no sound.
        Assert.DoesNotContain("[som] pulo", Digitar("tap Pular"));
        // Escape returns to the menu, where tapping Mudo flips the mute, so the next jump is
        // heard.
        Digitar("key Escape", "frames 1", "tap Mudo");
        Assert.EndsWith("sprite btnMute", Linha("Mudo"));
        Digitar("tap Jogar", "frames 2");
        Assert.Contains("[som] pulo", Digitar("tap Pular"));
    }

    [Fact]
    public void Easter_egg_terceiro_toque_solta_a_fruta()
    {
        Abrir("Menu");
        // Two taps drop nothing; the third creates the fruit.
        Digitar("frames 1", "tap Logo", "tap Logo", "frames 1");
        Assert.Null(Objeto("Fruta(Clone)"));
        Digitar("tap Logo");
        var fruta = Objeto("Fruta(Clone)").transform;
        float x = fruta.position.x;
        Digitar("tilt 0.5 0", "frames 50");
        // With tilt 0.5 for 50 frames (1 s), the fruit ends about 2 units right of where it
        // appeared and at height 0.25, each within the summed 0.1 tolerance.
        Assert.Equal((2f, 0.25f), (fruta.position.x - x, fruta.position.y), (a, b) => Math.Abs(a.Item1 - b.Item1) + Math.Abs(a.Item2 - b.Item2) < 0.1f);
        Assert.Equal(175f, fruta.rotation.eulerAngles.z, 0.1f);
    }

    [Fact]
    public void Botao_voltar_no_jogo_e_no_menu()
    {
        Abrir("Jogo");
        // Escape in the game goes back to the menu.
        Digitar("frames 1", "key Escape", "frames 1");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Assert.Contains("Sim is not on this screen", Digitar("frames 1", "tap Sim"));
        // In the menu, Escape opens the Sim/Nao choice, Nao closes it, and a second Escape then
        // Sim ends the host.
        Digitar("key Escape", "frames 1", "tap Nao", "key Escape", "frames 1", "tap Sim");
        Assert.True(Hospedeiro.encerrado);
    }

    [Fact]
    public void Anuncio_mostrado_e_fechado()
    {
        Abrir("Menu");
        Assert.Contains("carregado e mostrado", Digitar("frames 1"));
        Assert.Contains("destruído", Digitar("tap FecharAd"));
    }

    [Fact]
    public void Efeitos_do_cenario()
    {
        Abrir("Menu");
        var fogo = Objeto("Fogueira").GetComponent<Light>();
        // Samples the campfire light over 51 frames: every value stays between 4 and 6 and more
        // than ten differ, so it flickers.
        var intensidades = Enumerable.Range(0, 51).Select(_ => { Digitar("frames 1"); return fogo.intensity; }).ToList();
        Assert.All(intensidades, i => Assert.InRange(i, 4f, 6f));
        Assert.True(intensidades.Distinct().Count() > 10);
        Assert.Null(Objeto("Brilho(Clone)"));
        // 51 frames × 0.02 s × 90 gives 91.8 degrees, a spin of 90 degrees per second.
        Assert.Equal(51 * 0.02f * 90, Objeto("Cristal").transform.rotation.eulerAngles.y, 0.1f);
        Assert.NotEqual(0f, Objeto("Raposa").transform.rotation.eulerAngles.z);
        // The scene sets targetFrameRate to -1, replacing the stub's default of 30.
        Assert.Equal(-1, Application.targetFrameRate);
        Digitar("frames 55");
        // The glow effect appears only after these further frames, and then with intensity between
        // 1.5 and 1.7.
        Assert.InRange(Objeto("Brilho(Clone)").GetComponent<Light>().intensity, 1.5f, 1.7f);
    }

    [Fact]
    public void Brilho_sem_killAfterLife_fica_apagado()
    {
        Abrir("Menu");
        // Turning off killAfterLife on the chosen effect leaves the glow alive but faded to zero
        // or below after 40 frames.
        Achar<ObdaNo.PolygonLoopScript>().chosenEffect.GetComponent<ObdaNo.PolygonLightFade>().killAfterLife = false;
        Digitar("frames 40");
        Assert.True(Objeto("Brilho(Clone)").GetComponent<Light>().intensity <= 0);
    }

    [Fact]
    public void Corrida_acelera_e_o_mundo_vem_ate_a_raposa()
    {
        Abrir("Jogo");
        Digitar("frames 1");
        float z = Objeto("Cenario0").transform.position.z;
        Digitar("frames 100");
        // After 100 frames (2 s) the speed is about 11, and the first scenery piece has moved 20
        // to 22 units toward the fox.
        Assert.InRange(ControladorVelocidade.GlobalSpeed, 10.9f, 11.1f);
        Assert.InRange(Objeto("Cenario0").transform.position.z, z - 22, z - 20);
        // The run animation follows the speed: at 11 this gives 11 × 3 / 48, about 0.69.
        Assert.Equal(ControladorVelocidade.GlobalSpeed * 3 / 48, Raposa.GetComponent<Animator>().speed, 0.01f);
        // Score grows by speed × 0.003 per frame; with an average of 10.5 over 100 frames that is
        // 3.15.
        Assert.Equal(100 * 10.5f * 0.003f, Pontos.ScoreGame, 0.1f);
        Achar<ControladorVelocidade>().velocidadeMaxima = 11.5f;
        Digitar("frames 100");
        // A lower maximum caps the speed exactly at 11.5.
        Assert.Equal(11.5f, ControladorVelocidade.GlobalSpeed);
        Bater();
        Digitar("frames 1");
        // After the crash the speed drops to 0.
        Assert.Equal(0, ControladorVelocidade.GlobalSpeed);
    }

    [Fact]
    public void Inclinacao_guia_a_raposa_ate_os_limites()
    {
        Abrir("Jogo");
        // Tilt 0.5 for 25 frames (0.5 s) carries the fox to x 2.
        Digitar("tilt 0.5", "frames 25");
        Assert.Equal(2f, Raposa.position.x, 0.1f);
        Digitar("tilt 1", "frames 100");
        // Full tilt stops at the lane edge 3.5 with a lean of 345 degrees, that is −15.
        Assert.Equal(3.5f, Raposa.position.x, 0.02f);
        Assert.Equal(345f, Raposa.rotation.eulerAngles.z, 1f);
        Digitar("tilt -1", "frames 100");
        Assert.Equal(-3.5f, Raposa.position.x, 0.02f);
        // Steering never changes the running height of 0.5.
        Assert.Equal(0.5f, Raposa.position.y, 0.02f);
    }

    [Fact]
    public void Pulo_pelo_botao_e_pelo_espaco()
    {
        Abrir("Jogo");
        Digitar("frames 5", "tap Pular", "frames 10");
        // Both the Pular button and Space lift the fox above 1.25 within ten frames; the 100
        // frames between let it land.
        Assert.True(Raposa.position.y > 1.25f);
        Digitar("frames 100", "key Space", "frames 10");
        Assert.True(Raposa.position.y > 1.25f);
    }

    [Fact]
    public void Pulo_so_do_chao_e_nunca_depois_do_fim()
    {
        Abrir("Jogo");
        Digitar("frames 5", "tap Pular", "frames 10", "key Space", "frames 1");
        // Space in mid-air adds no second jump, so upward speed stays below 6.
        Assert.True(Raposa.GetComponent<Rigidbody>().velocity.y < 6);
        Bater();
        Digitar("frames 100");
        // After the run ends, neither a direct Jump call nor Space lifts the fox from 0.5.
        Achar<ControlePlayer>().Jump();
        Digitar("key Space", "frames 5");
        Assert.Equal(0.5f, Raposa.position.y, 0.02f);
    }

    [Fact]
    public void Pontos_bonus_multiplicador_e_cor_do_recorde()
    {
        Abrir("Jogo", () => { PlayerPrefs.SetInt("idSkinAtual", 3); PlayerPrefs.SetFloat("Recorde", 1000); });
        Digitar("frames 1");
        // Below the saved record the score text is white.
        Assert.EndsWith("\"Points: 100\" RGBA(1, 1, 1, 1)", Linha("Pontos"));
        Abrir("Jogo", () => PlayerPrefs.SetInt("idSkinAtual", 12));
        Digitar("frames 100");
        // Skin 12 multiplies the score by 1.5: 3.15 × 1.5 is about 4.73.
        Assert.Equal(100 * 10.5f * 0.003f * 1.5f, Pontos.ScoreGame, 0.1f);
        // Prefs were wiped, so the record is 0 and any score beats it, turning the text gold.
        Assert.EndsWith("RGBA(1, 0.84, 0, 1)", Linha("Pontos"));
    }

    [Fact]
    public void Bonus_aparecem_nas_faixas()
    {
        Abrir("Jogo");
        Digitar("frames 400");
        var itens = UnityEngine.Object.FindObjectsOfType<AppleRotator>();
        Assert.NotEmpty(itens);
        // Bonus items only ever appear in the three lanes −3, 0 and 3.
        Assert.All(itens, i => Assert.Contains(i.transform.position.x, new[] { -3f, 0f, 3f }));
    }

    [Fact]
    public void Toda_rolagem_abaixo_da_chance_faz_aparecer_algo()
    {
        Abrir("Jogo");
        var spawner = Achar<AppleSpawner>();
        // Chance 100 with no delay between spawns means every frame must add at least one item,
        // checked over 200 frames.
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
    public void Coletar_macas_e_diamante()
    {
        Abrir("Jogo");
        Digitar("frames 1");
        Pegar(1);
        // An apple adds one to both the run's count and the saved total, plus 15 points shown in
        // red.
        Assert.Equal((1, 1), (ControlePlayer.numApple, PlayerPrefs.GetInt("apples")));
        Assert.Equal(15, Pontos.ScoreGame, 1f);
        Assert.Contains("\"+15\" RGBA(1, 0, 0,", Linha("Bonus"));
        Assert.EndsWith("\": 1\" RGBA(1, 1, 1, 1)", Linha("Macas"));
        Digitar("frames 50");
        // The "+15" label is gone after 50 frames.
        Assert.Null(Linha("Bonus"));
        foreach (var (item, pontos) in new[] { (0, 5), (2, 50), (4, 500) })
        {
            float antes = Pontos.ScoreGame;
            Pegar(item);
            // Items 0, 2 and 4 add 5, 50 and 500 points, within 1.5 for the points the run earns
            // meanwhile.
            Assert.Equal(pontos, Pontos.ScoreGame - antes, 1.5f);
        }
        // Four items were collected after the first, yet the count ends at 3.
        Assert.Equal(3, ControlePlayer.numApple);
    }

    [Fact]
    public void Escudo_aguenta_batidas_enquanto_se_desfaz()
    {
        Abrir("Jogo");
        Digitar("frames 1");
        // Item 3 is the shield, shown by the Escudo object.
        Pegar(3);
        Assert.NotNull(Objeto("Escudo"));
        MuteSwitch.isMuted = false;
        // Obstacles come 2 s apart: the first hit starts 3 s of blinking, the second is taken
        // while it blinks, the third ends the run.
        Assert.Equal(3, Bater().Split("[som] batida").Length - 1);
        Assert.False(ControlePlayer.isShielded);
        Assert.Null(Objeto("Escudo"));
        // Skin 11 starts the run already shielded, and the default skin does not.
        Abrir("Jogo", () => PlayerPrefs.SetInt("idSkinAtual", 11));
        Digitar("frames 1");
        Assert.True(ControlePlayer.isShielded);
        Abrir("Jogo");
        Digitar("frames 1");
        Assert.False(ControlePlayer.isShielded);
    }

    [Fact]
    public void Obstaculos_saem_do_conjunto_e_voltam_depois_da_raposa()
    {
        Abrir("Jogo");
        Achar<ObstaculosManager>().LocationX = new[] { -3f };
        Digitar("frames 105");
        // A value of 0 marks an obstacle in use; exactly one is in use and it sits in lane −3.
        int id = Array.IndexOf(ObstaculosManager.podeUsarObstaculos, 0);
        var obstaculo = Achar<ObstaculosManager>().obstaculos[id];
        Assert.Equal((-3f, 1), (obstaculo.transform.position.x, ObstaculosManager.podeUsarObstaculos.Count(p => p == 0)));
        // Steps until the obstacle deactivates; by then it is behind the fox, marked free again,
        // and never touched the fox in lane 0.
        for (int i = 0; i < 500 && obstaculo.activeSelf; i++) Digitar("frames 1");
        Assert.Equal(1, ObstaculosManager.podeUsarObstaculos[id]);
        Assert.True(obstaculo.transform.position.z < -10);
        Assert.True(ControlePlayer.isOnGame);
    }

    [Fact]
    public void Cenario_e_reciclado()
    {
        Abrir("Jogo");
        Digitar("frames 3");
        var cenario = Objeto("Cenario0");
        // Three frames in, the scenery flags sum to 1.
        Assert.Equal(1, CenarioManager.podeUsarCenarios.Sum());
        for (int i = 0; i < 500 && cenario.activeSelf; i++) Digitar("frames 1");
        Assert.Equal(1, CenarioManager.podeUsarCenarios[0]);
        var z = Achar<CenarioManager>().cenarios.Where(c => c.activeSelf).Select(c => c.transform.position.z).Order().ToList();
        Assert.Equal(3, z.Count);
        // After the first piece is recycled, three pieces are active and span 80 units from first
        // to last.
        Assert.Equal(80f, z[2] - z[0], 0.01f);
    }

    [Fact]
    public void Batida_sem_escudo_mostra_o_fim_de_jogo_e_grava_o_recorde()
    {
        Abrir("Jogo");
        Digitar("frames 1");
        Pegar(1);
        Bater();
        Digitar("frames 1");
        // The final panel shows the rounded score in gold as a new record, saves it, and hides the
        // Pular button.
        int pontos = Mathf.RoundToInt(Pontos.ScoreGame);
        Assert.EndsWith($"\"Points: {pontos}\" RGBA(1, 0.84, 0, 1)", Linha("PontosFinal"));
        Assert.Contains($"\"HighScore: {pontos}\"", Linha("RecordeFinal"));
        Assert.Contains("\": 1\"", Linha("MacasFinal"));
        Assert.Equal(pontos, PlayerPrefs.GetFloat("Recorde"));
        Assert.Null(Linha("Pular"));
        // An unbeaten record of 100000 leaves the final score white and the saved record
        // unchanged.
        Abrir("Jogo", () => PlayerPrefs.SetFloat("Recorde", 100000));
        Bater();
        Assert.EndsWith("RGBA(1, 1, 1, 1)", Linha("PontosFinal"));
        Assert.Equal(100000, PlayerPrefs.GetFloat("Recorde"));
    }

    [Fact]
    public void Pausa_para_o_mundo_e_continua()
    {
        Abrir("Jogo");
        Digitar("frames 10", "tap Pausar");
        var cenario = Objeto("Cenario0").transform;
        float z = cenario.position.z, velocidade = ControladorVelocidade.GlobalSpeed, pontos = Pontos.ScoreGame;
        Digitar("frames 50");
        // Fifty paused frames change neither the scenery position, the speed nor the score.
        Assert.Equal((z, velocidade, pontos), (cenario.position.z, ControladorVelocidade.GlobalSpeed, Pontos.ScoreGame));
        Digitar("tap Continuar", "frames 5");
        Assert.True(cenario.position.z < z);
    }

    [Fact]
    public void Jogar_de_novo_recarrega_a_fase()
    {
        Abrir("Jogo");
        Bater();
        Digitar("tap JogarDeNovo", "frames 2");
        Assert.True(ControlePlayer.isOnGame);
        // Replaying reloads the scene, so the run restarts with a score below 1 and only the game
        // buttons.
        Assert.True(Pontos.ScoreGame < 1);
        Assert.EndsWith("tap: Pular Pausar Continuar", Digitar("show").Trim());
    }

    [Fact]
    public void Clima_sorteado_no_inicio()
    {
        Abrir("Jogo");
        Digitar("frames 1");
        // Exactly one of the four weather objects exists after the first frame.
        Assert.Single(new[] { "Neve", "Chuva0", "Chuva1", "Vagalumes" }, n => Objeto(n));
    }

    [Fact]
    public void Efeitos_sonoros_pelo_SoundManager()
    {
        Abrir("Jogo");
        MuteSwitch.isMuted = false;
        Digitar("frames 1");
        // Each pickup plays its own sound at its own volume once effects are unmuted.
        Assert.Contains("[som] maca volume 0.5", Pegar(1));
        Assert.Contains("[som] macaDourada volume 0.4", Pegar(2));
        Assert.Contains("[som] diamante volume 0.5", Pegar(4));
    }
}
