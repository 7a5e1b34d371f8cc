using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved best score in Portuguese or English, depending on the system language, and marks
/// skins 12 to 15 as owned once that score passes set thresholds.
/// </summary>
public class CarregarRecordeMenu : MonoBehaviour
{
    private Text txt;
    private string lingua;


    void Start()
    {
        txt = GetComponent<Text>();
        // The enum name is compared as text, so only the exact name "Portuguese" switches to
        // Portuguese.
        lingua = Application.systemLanguage.ToString();
        CarregarRecorde();
        LiberarRaposasBonus();
    }

    private void LiberarRaposasBonus()
    {
        // The checks are independent and cumulative: a record of 3600 sets own12 and own13.
        // Ownership is only ever set here, never cleared.
        if (Mathf.RoundToInt(PlayerPrefs.GetFloat("Recorde")) >= 2000)
        {
            PlayerPrefs.SetInt("own12", 1);
        }
        if (Mathf.RoundToInt(PlayerPrefs.GetFloat("Recorde")) >= 3500)
        {
            PlayerPrefs.SetInt("own13", 1);
        }
        if (Mathf.RoundToInt(PlayerPrefs.GetFloat("Recorde")) >= 4500)
        {
            PlayerPrefs.SetInt("own14", 1);
        }
        if (Mathf.RoundToInt(PlayerPrefs.GetFloat("Recorde")) >= 6500)
        {
            PlayerPrefs.SetInt("own15", 1);
        }
    }

    private void CarregarRecorde()
    {
        if (lingua == "Portuguese")
        {
            // A missing "Recorde" key reads as 0, so a new player sees a score of 0.
            txt.text = "Recorde: " + Mathf.RoundToInt(PlayerPrefs.GetFloat("Recorde"));
        }
        else
        {
            txt.text = "HighScore: " + Mathf.RoundToInt(PlayerPrefs.GetFloat("Recorde"));
        }
    }
}
