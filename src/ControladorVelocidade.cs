using UnityEngine;

/// <summary>
/// Holds the speed shared by everything that moves toward the fox: it starts the run at
/// velocidadeInicial, raises it by aceleracao per second up to velocidadeMaxima while the run is on,
/// and stops the world once the run is over.
/// </summary>
public class ControladorVelocidade : MonoBehaviour
{
    public static float GlobalSpeed;
    public float velocidadeInicial = 10f;
    public float velocidadeMaxima = 30f;
    public float aceleracao = 0.5f;

    void Start()
    {
        GlobalSpeed = velocidadeInicial;
    }

    void Update()
    {
        if (ControlePlayer.isOnGame)
        {
            GlobalSpeed = Mathf.Clamp(GlobalSpeed + aceleracao * Time.deltaTime, velocidadeInicial, velocidadeMaxima);
        }
        else
        {
            GlobalSpeed = 0f;
        }
    }
}
