/*
 * Drives the player during a run. Tilt sets sideways speed and lean, and Space or Jump() starts a
 * jump from near the ground. FixedUpdate adds extra gravity so falls and climbs are quicker.
 * Triggers collect apples, diamonds and shields, add to the static Pontos.ScoreGame and show a
 * bonus text. An enemy hit either uses up the shield or ends the run. The static isOnGame,
 * isShielded and numApple are read by Pontos and GameOverScript, so Start resets them on each
 * scene load. Collision enter and exit toggle two wall flags that block tilt toward a touched
 * wall.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ControlePlayer : MonoBehaviour
{
    /// <summary>
    /// Static so the score and game over scripts can read it; once false, jumps, pickups and
    /// scoring stop.
    /// </summary>
    public static bool isOnGame = true;
    public float jumpForce = 4f;
    /// <summary>
    /// Extra gravity while falling; 2.5 adds 1.5 times Physics.gravity per second on top of the
    /// body's own pull.
    /// </summary>
    public float fallMultiplier = 2.5f;
    /// <summary>
    /// Same idea while rising; 2 adds one extra gravity and shortens the climb.
    /// </summary>
    public float lowJumpMultiplier = 2f;
    //Sistemas importantes
    SoundManager emissor;
    Rigidbody rb;
    //Multiplicador de velocidade horizontal, faz com que a fase fique mais gostosa de jogar
    public float multVelocidade = 8f;
    /// <summary>
    /// Animator playback speed, worked out from the global speed every frame.
    /// </summary>
    private float currentSpeed = 1f;
    //Controle rotacao personagem
    int multRotacao;
    //Bool para ver se toca estão tocando nos limites
    bool isTouchinglimit;
    /// <summary>
    /// Both wall flags are flipped on each enter and exit, not set, so they stay correct only while
    /// enters and exits come in pairs.
    /// </summary>
    bool isTouchinglimit2;
    /// <summary>
    /// True for 0.7 s after a jump; during that time the animator runs at normal speed.
    /// </summary>
    bool isPulando = false;
    /// <summary>
    /// Static so other scripts can see it; set by a pickup or by skin 11, and cleared 3 s after the
    /// first blocked hit.
    /// </summary>
    public static bool isShielded;
    /// <summary>
    /// Apples taken in this run; GameOverScript shows it on the game over screen.
    /// </summary>
    public static int numApple;
    //TXTs
    public GameObject txtBonus;
    //Clips
    public AudioClip somPulo, somBatida, somMaca, somMacaDourada, somShieldPickUp, somDiamante;
    public GameObject TelaGameOver, TelaGamePlay, shieldFox;
    //Particulas
    public ParticleSystem particulas;
    public Material materialMaca, materialDiamante;
    public Animator animator;
    public Text txtApple;
    //Girar personagem
    Vector3 Rotacao;
    //Emissor de particulas
    ParticleSystem.EmissionModule emissionModule;
    Renderer tipoPart;
    /// <summary>
    /// Bonus colours: index 0 for appleVerde, 1 for apple, and 2 for appleGold and the diamond, so
    /// at least three entries are needed.
    /// </summary>
    public Color[] corTxtBonus;
    /// <summary>
    /// True during the 3 s grace after the shield blocks a hit; further hits in that time are
    /// absorbed without restarting the timer.
    /// </summary>
    bool isLosingShield;

    // Start is called before the first frame update
    void Start()
    {
        // Statics keep their values across scene reloads, so they are reset here before any pickup
        // or score update reads them.
        isOnGame = true;
        numApple = 0;
        isShielded = false;
        emissor = FindObjectOfType<SoundManager>();
        rb = GetComponent<Rigidbody>();

        //PowerUp
        if (PlayerPrefs.GetInt("idSkinAtual") == 11)
        {
            // Skin id 11 starts the run with a shield; Pontos handles ids 1 to 10 and 12 to 15.
            AtivarShield();
        }

        // The emission module is a handle onto the particle system, so rate changes made through
        // it take effect directly.
        emissionModule = particulas.emission;
        tipoPart = particulas.GetComponent<Renderer>();
    }

    public void Jump()
    {
        if (!isOnGame)
        {
            return;
        }
        // A jump can start only when y is below 1.25, which rules out a second jump high in the
        // air.
        if (GetComponent<Transform>().position.y < 1.25f)
        {
            animator.SetBool("Pulando", true);
            StartCoroutine(PularAnimacao());
            // Vertical speed is replaced, not added to, and z is kept; x is zeroed until the next
            // FixedUpdate sets it from tilt.
            rb.velocity = new Vector3(0, jumpForce, rb.velocity.z);
            emissor.PlaySound(somPulo, 0.65f);
        }
    }
    //Particulas
    IEnumerator EmitirParticulas(Material mat)
    {
        tipoPart.material = mat;
        // A 0.1 s burst at 100 per second gives about ten particles in the chosen material.
        emissionModule.rateOverTime = 100f;
        yield return new WaitForSeconds(0.1f);
        emissionModule.rateOverTime = 0f;
    }
    //Powerups
    IEnumerator PiscarEscudo()
    {
        //Efeito visual que o escudo irá se desfazer
        while (isLosingShield)
        {
            // Toggles every 0.15 s, one 0.3 s cycle, until DestruirEscudo clears isLosingShield;
            // then the shield stays hidden.
            shieldFox.SetActive(false);
            yield return new WaitForSeconds(0.15f);
            shieldFox.SetActive(true);
            yield return new WaitForSeconds(0.15f);
        }
        shieldFox.SetActive(false);
    }
    IEnumerator DestruirEscudo()
    {
        isLosingShield = true;
        StartCoroutine(PiscarEscudo());
        // For these 3 s enemy hits only reset the obstacle; after that the next hit ends the run.
        yield return new WaitForSeconds(3f);
        isLosingShield = false;
        isShielded = false;
    }
    IEnumerator PularAnimacao()
    {
        isPulando = true;
        // If jumps overlap, each has its own timer, so the first timer to finish clears isPulando.
        yield return new WaitForSeconds(0.7f);
        isPulando = false;
        animator.SetBool("Pulando", false);
    }

    void ColetouMaca(int qtdPontos, Color corTexto, GameObject macaColetada, AudioClip som, float somAudio)
    {
        // The saved total grows by one for every apple, whatever its points, while numApple counts
        // only this run.
        PlayerPrefs.SetInt("apples", PlayerPrefs.GetInt("apples") + 1);
        numApple++;
        txtApple.text = ": " + numApple.ToString();

        Pontos.ScoreGame += qtdPontos;

        emissor.PlaySound(som, somAudio);

        Destroy(macaColetada.gameObject);

        // Every apple kind uses the apple particle material, even the gold one.
        StartCoroutine(EmitirParticulas(materialMaca));

        var txtAtual = txtBonus.GetComponent<Text>();

        txtAtual.text = "+" + qtdPontos;
        txtAtual.color = corTexto;

        txtBonus.SetActive(true);
    }
    void AtivarShield()
    {
        emissor.PlaySound(somShieldPickUp, 0.5f);
        shieldFox.SetActive(true);
        isShielded = true;
    }
    void ColetouDiamante(GameObject gO)
    {
        Destroy(gO);
        StartCoroutine(EmitirParticulas(materialDiamante));
        emissor.PlaySound(somDiamante, 0.5f);

        // A diamond is worth a flat 500 and shares the gold apple colour, corTxtBonus[2].
        Pontos.ScoreGame += 500;

        var txtA = txtBonus.GetComponent<Text>();

        txtA.text = "+" + 500;
        txtA.color = corTxtBonus[2];

        txtBonus.SetActive(true);
    }
    void OnTriggerEnter(Collider other)
    {
        if (!isOnGame)
        {
            return;
        }

        if (other.gameObject.CompareTag("shieldPickUp"))
        {
            Destroy(other.gameObject);
            AtivarShield();
        }

        if (other.gameObject.CompareTag("appleVerde"))
        {
            // appleVerde gives 5, apple gives 15 and appleGold gives 50 points, each with its own
            // colour slot and volume.
            ColetouMaca(5, corTxtBonus[0], other.gameObject, somMaca, 0.5f);
        }
        if (other.gameObject.CompareTag("apple"))
        {
            ColetouMaca(15, corTxtBonus[1], other.gameObject, somMaca, 0.5f);
        }
        if (other.gameObject.CompareTag("appleGold"))
        {
            ColetouMaca(50, corTxtBonus[2], other.gameObject, somMacaDourada, 0.4f);
        }
        if (other.gameObject.CompareTag("diamond"))
        {
            ColetouDiamante(other.gameObject);
        }
        // Enemy hits count only while this object is tagged Player.
        if (other.gameObject.CompareTag("enemy") && gameObject.CompareTag("Player"))
        {
            //Lose con
            if (isShielded)
            {
                // A hit during the grace period is absorbed again and does not restart the 3 s
                // timer.
                if (isLosingShield)
                {
                    emissor.PlaySound(somBatida, 0.9f);

                    // Sends the obstacle back to its pool so it can't trigger again.
                    other.GetComponent<RelocadorObstaculos>().ResetarObjeto();
                    return;
                }
                //Defending
                else
                {
                    // The first blocked hit starts the 3 s blinking countdown instead of ending
                    // the run.
                    StartCoroutine(DestruirEscudo());

                    emissor.PlaySound(somBatida, 0.9f);

                    other.GetComponent<RelocadorObstaculos>().ResetarObjeto();
                    return;
                }
            }
            else
            {
                emissor.PlaySound(somBatida, 0.9f);
                TelaGameOver.SetActive(true);
                TelaGamePlay.SetActive(false);
                // Clearing this stops jumping, pickups and Pontos scoring from the next frame on.
                isOnGame = false;
            }
        }
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("limit"))
        {
            // Toggled rather than set: an unpaired enter or exit leaves the flag inverted.
            isTouchinglimit = !isTouchinglimit;
        }
        if (collision.gameObject.CompareTag("limit2"))
        {
            isTouchinglimit2 = !isTouchinglimit2;
        }
    }
    void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.CompareTag("limit"))
        {
            isTouchinglimit = !isTouchinglimit;
        }
        if (collision.gameObject.CompareTag("limit2"))
        {
            isTouchinglimit2 = !isTouchinglimit2;
        }
    }
    void Update()
    {
        //Checar se apertaram espaço (no Update, que vê todo quadro; o FixedUpdate pode pular o quadro da tecla)

        //Pulo
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Jump();
        }
        // A GlobalSpeed of 16 gives an animator speed of 1, because 16 × 3 / 48 = 1.
        currentSpeed = ControladorVelocidade.GlobalSpeed * 3f / 48f;
        if (!isPulando)
        {
            animator.speed = currentSpeed;
        }
        else
        {
            // The jump animation plays at normal speed so it lines up with the 0.7 s timer.
            animator.speed = 1f;
        }
    }
    // Update is called once per frame
    void FixedUpdate()
    {
        //Pulo por engenharia
        if (rb.velocity.y < 0)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so the extra pull doesn't
            // depend on frame rate.
            rb.velocity += Vector3.up * Physics.gravity.y * (fallMultiplier - 1) * Time.deltaTime;
        }
        else if (rb.velocity.y > 0)
        {
            // Applied on every rise, not only when a key is let go, so every jump is shortened the
            // same way.
            rb.velocity += Vector3.up * Physics.gravity.y * (lowJumpMultiplier - 1) * Time.deltaTime;
        }
        //Basicamente coordenada x é negativa, ou seja. o jogador tá indo para esquerda, logo tenho que rotacionar na esquerda. Faço a mesma coisa com positivo
        //Rotacao de personagem
        //Esquerda
        if (Input.acceleration.x < 0)
        {
            multRotacao = 1;
        }
        //Direita
        if (Input.acceleration.x > 0)
        {
            multRotacao = -1;
        }
        //Limites
        if (isTouchinglimit)
        {
            // Tilting toward a touched wall returns early and skips this step's velocity and lean
            // update.
            if (Input.acceleration.x < 0)
            {
                return;
            }
        }
        if (isTouchinglimit2)
        {
            if (Input.acceleration.x > 0)
            {
                return;
            }
        }

        // Assigning a Vector2 sets z velocity to 0; a tilt of 0.5 with multiplier 8 gives 4 units
        // per second sideways.
        Vector2 speed = new Vector2(Input.acceleration.x * multVelocidade, rb.velocity.y);
        rb.velocity = speed;
        // The lean is -15 degrees per unit of tilt, capped at ±15, so a tilt of 0.5 gives -7.5
        // around z.
        Rotacao = new Vector3(0, 0, Mathf.Clamp(Input.acceleration.x * -15, -15, 15));
        transform.rotation = Quaternion.Euler(Rotacao);
    }
}
