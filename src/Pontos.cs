/*
 * Keeps the run score in the static ScoreGame. Start resets it and applies the current skin's
 * perk: a flat head start for ids 1 to 10, or a score-rate multiplier for ids 12 to 15. While
 * ControlePlayer.isOnGame holds, each frame adds distance points from the global speed. The label
 * turns the record colour once the rounded score passes the saved record, and it is redrawn in
 * Portuguese or English.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pontos : MonoBehaviour
{
    public static float ScoreGame = 0;
    public Color corRecorde;
    int idAtual;
    Text txt;
    string lingua;
    float multBonus = 1f;
    // Start is called before the first frame update
    void Start()
    {
        ScoreGame = 0;
        lingua = Application.systemLanguage.ToString();
        txt = GetComponent<Text>();
        idAtual = PlayerPrefs.GetInt("idSkinAtual");
        // Id 11 is the shield skin handled by ControlePlayer, so it is skipped here; 0 and ids
        // above 15 give no perk.
        if (idAtual > 0 && idAtual < 11)
        {
            if (idAtual == 1)
            {
                ScoreGame += 50;
            }
            if (idAtual == 2)
            {
                ScoreGame += 75;
            }
            if (idAtual == 3)
            {
                ScoreGame += 100;
            }
            if (idAtual == 4)
            {
                ScoreGame += 150;
            }
            if (idAtual == 5)
            {
                ScoreGame += 175;
            }
            if (idAtual == 6)
            {
                ScoreGame += 200;
            }
            if (idAtual == 7)
            {
                ScoreGame += 225;
            }
            if (idAtual == 8)
            {
                ScoreGame += 250;
            }
            if (idAtual == 9)
            {
                ScoreGame += 350;
            }
            if (idAtual == 10)
            {
                ScoreGame += 500;
            }
        }

        if (idAtual > 11)
        {
            if (idAtual == 12)
            {
                multBonus = 1.5f;
            }
            if (idAtual == 13)
            {
                multBonus = 2.5f;
            }
            if (idAtual == 14)
            {
                multBonus = 3.5f;
            }
            if (idAtual == 15)
            {
                multBonus = 5f;
            }
        }
    }
    private void Update()
    {
        // At GlobalSpeed 16 with no bonus, 16 × 0.015 / 5 × 50 = 2.4 points per second; skin 15
        // makes that 12.
        if (ControlePlayer.isOnGame)
        {
            //Por segundo, não por quadro, e para na pausa (50f: quadros por segundo, passos de 0,02 s)
            ScoreGame += ControladorVelocidade.GlobalSpeed * 0.015f / 5f * multBonus * Time.deltaTime * 50f;
        }

        // Both sides are rounded, so the colour changes only when the shown score is above the
        // shown record.
        if (Mathf.RoundToInt(ScoreGame) > Mathf.RoundToInt(PlayerPrefs.GetFloat("Recorde")))
        {
            txt.color = corRecorde;
        }

        if (lingua == "Portuguese")
        {
            txt.text = "Pontos: " + ScoreGame.ToString("F0");
        }
        else
        {
            txt.text = "Points: " + ScoreGame.ToString("F0");
        }
    }
}
