// The scenes Menu and Jogo, built from the game's real scripts as the scene files would hold them:
// objects, tags, public fields, and what each button calls. Art is a named blank placeholder.
using System;
using System.Linq;
using GarnoLio;
using ObdaNo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each call builds a whole scene: it creates every object, adds components, fills their public
/// fields through the helpers below and registers each tappable control in Hospedeiro.toques.
/// </summary>
public static class Cenas
{
    /// <summary>
    /// Sixteen blank materials named Raposa0 to Raposa15, shared by both scenes; their count also
    /// sets how many skin buttons the shop gets.
    /// </summary>
    static readonly Material[] skins = Enumerable.Range(0, 16).Select(i => Arte<Material>("Raposa" + i)).ToArray();
    /// <summary>
    /// The three lanes, used by AppleSpawner and ObstaculosManager alike; the outer lanes sit 1.5
    /// inside the side walls at x = ±4.5.
    /// </summary>
    static readonly float[] faixas = { -3f, 0f, 3f };
    static readonly Color verde = new Color(0, 1, 0), vermelho = new Color(1, 0, 0), ouro = new Color(1, 0.84f, 0);

    static GameObject Obj(string nome, GameObject pai = null, float x = 0, float y = 0, float z = 0,
        string tag = "Untagged", bool ativo = true)
    {
        var g = new GameObject(nome) { tag = tag };
        g.transform.position = new Vector3(x, y, z);
        if (pai) g.transform.parent = pai.transform;
        // Runs last. A new object is already active, so only ativo false matters here, and it also
        // hides the children, which keeps their buttons out of tap's reach.
        g.SetActive(ativo);
        return g;
    }

    /// <summary>
    /// Fills the public fields through campos after the component is attached, in place of what a
    /// scene file would hold.
    /// </summary>
    static T Com<T>(GameObject g, Action<T> campos = null) where T : Component, new()
    {
        var c = g.AddComponent<T>();
        campos?.Invoke(c);
        return c;
    }

    /// <summary>
    /// Registering a name again replaces the earlier entry, and names match regardless of case.
    /// </summary>
    static void Botao(string nome, GameObject pai, Action<string> acao) => Hospedeiro.toques[nome] = (Obj(nome, pai), acao);

    static T Botao<T>(string nome, GameObject pai, Action<T, string> acao, Action<T> campos = null) where T : Component, new()
    {
        var c = Com(Obj(nome, pai), campos);
        Hospedeiro.toques[nome] = (c.gameObject, v => acao(c, v));
        return c;
    }

    static void Caixa(GameObject g, float x, float y, float z, bool gatilho = false) =>
        Com<BoxCollider>(g, c => { c.size = new Vector3(x, y, z); c.isTrigger = gatilho; });

    static void Corpo(GameObject g, bool gravidade) => Com<Rigidbody>(g, r => r.useGravity = gravidade);

    static void Andar(GameObject g) => Com<AtribuidorVelocidade>(g, c => c.PorcentagemVelocidade = 100);

    static T Arte<T>(string nome) where T : UnityEngine.Object, new() => new T { name = nome };

    /// <summary>
    /// Builds the two sound objects. The music object is tagged volume, which is how
    /// SoundtrackManager finds it, and it is returned so Menu can add that manager to it.
    /// </summary>
    static GameObject Sons(string trilha)
    {
        var musica = Obj("Musica", tag: "volume");
        Com<AudioSource>(musica);
        Com<ControladorMusica>(musica, c => c.musica = Arte<AudioClip>(trilha));
        var sons = Obj("Sons");
        Com<AudioSource>(sons);
        Com<SoundManager>(sons);
        return musica;
    }

    /// <summary>
    /// The fox of both scenes. It carries the Player tag only in Jogo, and its mesh is handed to
    /// CarregarTexturaScript along with all sixteen skins.
    /// </summary>
    static GameObject Raposa(bool menu)
    {
        var raposa = Obj("Raposa", y: 0.5f, tag: menu ? "Untagged" : "Player");
        var mesh = Com<SkinnedMeshRenderer>(raposa);
        Com<CarregarTexturaScript>(raposa, c => { c.Fox_Skins = skins; c.mesh = mesh; });
        Com<MovimentoAnimal>(raposa, c => c.menu = menu);
        return raposa;
    }

    public static void Menu()
    {
        var musica = Sons("trilhaMenu");
        Raposa(true);
        var animacaoCamera = Com<Animator>(Obj("Camera", z: -10));
        var canvas = Obj("Canvas");
        var telaMenu = Obj("TelaMenu", canvas);
        var recorde = Obj("Recorde", telaMenu);
        Com<Text>(recorde);
        Com<CarregarRecordeMenu>(recorde);
        var macas = Obj("Macas", telaMenu);
        Com<Text>(macas);
        Com<CarregarTotalMacasTxt>(macas);
        Botao<MudadordeScene>("Jogar", telaMenu, (c, _) => c.MudarCena(), c => c.cena = "Jogo");

        var telaLoja = Obj("TelaLoja", canvas, ativo: false);
        // The shop screen starts inactive, so Voltar and the skin buttons under it can't be tapped
        // until it turns active. IrTelaLoja sits on its own root object, which LojaSkins shares.
        var loja = Com<IrTelaLoja>(Obj("Loja"), c => { c.animacaoCamera = animacaoCamera; c.TelaMenu = telaMenu; c.TelaLoja = telaLoja; });
        Botao("IrLoja", telaMenu, _ => loja.IrParaLoja());
        Botao("Voltar", telaLoja, _ => loja.VoltarParaMenu());
        // Twelve prices, for ids 0 to 11. EscolherSkin reads precos only for ids below 12, so a
        // tap on Skin12 to Skin15 buys nothing and only picks the skin once it is owned.
        var skinsLoja = Com<LojaSkins>(loja.gameObject, c => c.precos = new[] { 0, 50, 100, 150, 200, 250, 300, 400, 500, 700, 1000, 1500 });
        for (int i = 0; i < skins.Length; i++)
        {
            // A copy per pass: otherwise the lambdas would share i, and after the loop every
            // button, Skin3 included, would call EscolherSkin(16).
            int id = i;
            Botao("Skin" + id, telaLoja, _ => skinsLoja.EscolherSkin(id));
        }

        // Parses the tap value as an int, "0" by default; bad text throws FormatException, which
        // Main reports. ConfiguracoesMenu is added afterwards, which works because the lambda
        // fetches it only when tapped.
        var qualidade = Botao<Dropdown>("Qualidade", telaMenu,
            (d, v) => { d.value = int.Parse(v); d.GetComponent<ConfiguracoesMenu>().MudarOpcaoGrafica(d.value); });
        Com<ConfiguracoesMenu>(qualidade.gameObject, c => c.dp = qualidade);
        // The value goes through Hospedeiro.Numero, so "tap Volume 0.5" means one half on any
        // locale.
        var volume = Botao<Slider>("Volume", telaMenu,
            (s, v) => { s.value = Hospedeiro.Numero(v); s.GetComponent<AtualizarValorSlider>().AtualizarVolume(); });
        Com<AtualizarValorSlider>(volume.gameObject);
        Com<SoundtrackManager>(musica, c => c.sliderVolume = volume);
        var mudo = Botao<Image>("Mudo", telaMenu, (i, _) => i.GetComponent<MuteSwitch>().Mute());
        Com<MuteSwitch>(mudo.gameObject, c => { c.img = mudo; c.btnMute = Arte<Sprite>("btnMute"); c.btnSound = Arte<Sprite>("btnSound"); });

        var fruta = Obj("Fruta");
        Corpo(fruta, true);
        Caixa(fruta, 0.5f, 0.5f, 0.5f);
        Com<AppleEasterEgg>(fruta);
        Com<AppleRotator>(fruta);
        Player.Prefab(fruta);
        Botao<EasterEggScript>("Logo", telaMenu, (e, _) => e.ClickLogo(), e => e.fruit = fruta).transform.position = new Vector3(0, 3, 0);
        Caixa(Obj("Chao", y: -0.5f), 10, 1, 10);

        var desejaSair = Obj("TelaDesejaSair", canvas, ativo: false);
        var voltar = Com<AndroidButtonManager>(Obj("BotaoVoltar"), c => { c.tela = "Sair"; c.TelaDesejaSair = desejaSair; });
        Botao("Sim", desejaSair, _ => voltar.QuitApp());
        Botao("Nao", desejaSair, _ => desejaSair.SetActive(false));
        Botao<GoogleAd>("FecharAd", canvas, (a, _) => a.FecharAd());

        var fogueira = Obj("Fogueira", x: 3);
        Com<Light>(fogueira);
        Com<AnimatedFire>(fogueira);
        var brilho = Obj("Brilho");
        Com<Light>(brilho, l => l.intensity = 2);
        Com<PolygonLightFade>(brilho, f => f.life = 0.5f);
        Player.Prefab(brilho);
        Com<PolygonLoopScript>(Obj("Efeito", x: -3), c => c.chosenEffect = brilho);
        Com<PolygonRotation>(Obj("Cristal", x: -3, y: 1), c => c.rotateVector = new Vector3(0, 90, 0));
        Com<FPSBooster>(Obj("FPS"));
    }

    public static void Jogo()
    {
        Sons("trilhaJogo");
        Com<ControladorVelocidade>(Obj("Velocidade"));
        // Spans z = -200 to 200. Its top is at y = 0, which is where the fox's unit box, centred
        // at y = 0.5, rests.
        Caixa(Obj("Chao", y: -0.5f), 12, 1, 400);
        // Walls 1 wide at x = ±4.5 have their inner faces at ±4, half a unit clear of a unit box
        // in an outer lane (3 ± 0.5).
        Caixa(Obj("LimiteEsquerdo", x: -4.5f, y: 1, tag: "limit"), 1, 4, 400);
        Caixa(Obj("LimiteDireito", x: 4.5f, y: 1, tag: "limit2"), 1, 4, 400);

        var raposa = Raposa(false);
        Corpo(raposa, true);
        Caixa(raposa, 1, 1, 1);
        var animador = Com<Animator>(raposa);
        var particulas = Obj("Particulas", raposa);
        Com<Renderer>(particulas);
        var canvas = Obj("Canvas");
        var telaJogo = Obj("TelaGamePlay", canvas);
        var telaFim = Obj("TelaGameOver", canvas, ativo: false);
        var pontos = Obj("Pontos", telaJogo);
        Com<Text>(pontos);
        Com<Pontos>(pontos, c => c.corRecorde = ouro);
        var bonus = Obj("Bonus", telaJogo, ativo: false);
        Com<Text>(bonus);
        Com<BonusTxtFade>(bonus);
        // Every reference of ControlePlayer is filled here, including objects made on the spot:
        // the apple counter, which starts at ": 0", and the inactive Escudo under the fox.
        var jogador = Com<ControlePlayer>(raposa, c =>
        {
            c.jumpForce = 7;
            c.txtBonus = bonus;
            c.txtApple = Com<Text>(Obj("Macas", telaJogo), t => t.text = ": 0");
            c.somPulo = Arte<AudioClip>("pulo");
            c.somBatida = Arte<AudioClip>("batida");
            c.somMaca = Arte<AudioClip>("maca");
            c.somMacaDourada = Arte<AudioClip>("macaDourada");
            c.somShieldPickUp = Arte<AudioClip>("escudo");
            c.somDiamante = Arte<AudioClip>("diamante");
            c.TelaGameOver = telaFim;
            c.TelaGamePlay = telaJogo;
            c.shieldFox = Obj("Escudo", raposa, ativo: false);
            c.particulas = Com<ParticleSystem>(particulas);
            c.materialMaca = Arte<Material>("particulaMaca");
            c.materialDiamante = Arte<Material>("particulaDiamante");
            c.animator = animador;
            c.corTxtBonus = new[] { verde, vermelho, ouro };
        });
        Botao("Pular", telaJogo, _ => jogador.Jump());
        var pausa = Com<PauseScript>(Obj("Pausa"));
        Botao("Pausar", telaJogo, _ => pausa.PauseGame());
        Botao("Continuar", telaJogo, _ => pausa.ResumeGame());
        Text Texto(string nome) => Com<Text>(Obj(nome, telaFim));
        Com<GameOverScript>(telaFim, c =>
        {
            c.txtPontos = Texto("PontosFinal");
            c.txtRecord = Texto("RecordeFinal");
            c.txtApples = Texto("MacasFinal");
            c.corRecorde = ouro;
        });
        // JogarDeNovo and Menu sit on the game-over screen, which starts inactive, so they can't
        // be tapped during a run.
        Botao<RecarregadorDeNivel>("JogarDeNovo", telaFim, (c, _) => c.RecarregarFase());
        Botao<MudadordeScene>("Menu", telaFim, (c, _) => c.MudarCena(), c => c.cena = "Menu");

        // One template per item kind, named and tagged after it: a 0.6 trigger box at y = 0.5 with
        // no gravity. What Player.Prefab returns for each goes, in this order, into
        // AppleSpawner.Bonus.
        var itens = new[] { "appleVerde", "apple", "appleGold", "shieldPickUp", "diamond" }.Select(tag =>
        {
            var item = Obj(tag, y: 0.5f, tag: tag);
            Caixa(item, 0.6f, 0.6f, 0.6f, true);
            Corpo(item, false);
            Andar(item);
            Com<AppleRotator>(item);
            return Player.Prefab(item);
        }).ToArray();
        Com<AppleSpawner>(Obj("AppleSpawner", y: 0.5f, z: 60), c =>
        {
            c.Bonus = itens;
            c.LocationX = faixas;
            c.TempoEntreSpawn = 1.5f;
            c.ChanceSpawn = 60;
        });
        // Six obstacles, all inactive, so MarcarLivres marks every one free. idObstaculo equals
        // the index in this array, and so the index in podeUsarObstaculos.
        var obstaculos = Enumerable.Range(0, 6).Select(i =>
        {
            var obstaculo = Obj("Obstaculo" + i, y: 0.5f, tag: "enemy", ativo: false);
            Caixa(obstaculo, 1, 1, 1, true);
            Corpo(obstaculo, false);
            Andar(obstaculo);
            Com<RelocadorObstaculos>(obstaculo, c => { c.lugarLimiteZ = -10; c.idObstaculo = i; });
            return obstaculo;
        }).ToArray();
        Com<ObstaculosManager>(Obj("Obstaculos", z: 60), c =>
        {
            c.obstaculos = obstaculos;
            c.LocationX = faixas;
            c.TempoEntreSpawn = 2;
        });
        // Only piece 0 starts active, at z = 0, so MarcarLivres marks pieces 1 to 3 free. With
        // length 40 and front limit 80, one Update places a piece at z = 40 (0 + 40 is not above
        // 80) and the next places one at 80. Placing then stops, because 80 + 40 > 80.
        var cenarios = Enumerable.Range(0, 4).Select(i =>
        {
            var cenario = Obj("Cenario" + i, ativo: i == 0);
            Corpo(cenario, false);
            Andar(cenario);
            Com<RelocadorDeCenario>(cenario, c => { c.lugarLimiteZ = -40; c.idCenario = i; });
            return cenario;
        }).ToArray();
        Com<CenarioManager>(Obj("Cenarios"), c =>
        {
            c.cenarios = cenarios;
            c.comprimentoCenario = 40;
            c.zLimiteFrente = 80;
        });
        GameObject Clima(string nome) => Obj(nome, ativo: false);
        Com<ChanceChuva>(Obj("Clima"), c =>
        {
            c.neve = Clima("Neve");
            c.chuva0 = Clima("Chuva0");
            c.chuva1 = Clima("Chuva1");
            c.vagalumes = Clima("Vagalumes");
        });
        Com<AndroidButtonManager>(Obj("BotaoVoltar"), c => c.tela = "Menu");
        Com<FPSBooster>(Obj("FPS"));
    }
}
