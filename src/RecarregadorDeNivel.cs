/*
 * Restarts the level by reloading the active scene by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RecarregadorDeNivel : MonoBehaviour
{
    public RecarregadorDeNivel()
    {

    }
    public void RecarregarFase()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
