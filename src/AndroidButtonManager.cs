using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Handles the back key: it loads the scene named in tela or, when tela is "Sair", shows the
/// quit-confirmation panel, whose button can call QuitApp.
/// </summary>
public class AndroidButtonManager : MonoBehaviour {

    public string tela; //variável onde o nome da tela será armazenada
    public GameObject TelaDesejaSair;


	void Start () {
	}
	
	void Update () {
        // On Android the hardware back button arrives as KeyCode.Escape.
        if (Input.GetKeyDown(KeyCode.Escape))   //tecla Escape foi pressionada
        {
            // "Sair" is a reserved value that means this screen asks before quitting instead of
            // changing scene.
            if (tela != "Sair")     //Se for diferente de sair, então vá para a tela endereçada pela variável tela
            {
                SceneManager.LoadScene(tela);
            }
            else                    //Se for igual a sair, eu ativo aquele painel confirmando o desejo de sair ou não
            {
                TelaDesejaSair.SetActive(true);
            }
        }
	}

    public void QuitApp()           //Fecha o APP
    {
        Application.Quit();
    }

}
