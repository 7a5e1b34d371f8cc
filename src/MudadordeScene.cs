/*
 * Loads the scene named in cena, replacing the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MudadordeScene : MonoBehaviour
{
    public string cena;

    public void MudarCena()
    {
        SceneManager.LoadScene(cena);
    }
}
