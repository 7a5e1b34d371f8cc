/*
 * Keeps a dropdown in step with the graphics quality level.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConfiguracoesMenu : MonoBehaviour
{
    public Dropdown dp;

    private void Start()
    {
        // The dropdown's option index is used directly as the quality level index.
        dp.value = QualitySettings.GetQualityLevel();
    }

    public void MudarOpcaoGrafica(int idQualidade)
    {
        QualitySettings.SetQualityLevel(idQualidade);
    }
}
