/*
 * When the game over screen wakes, saves the run score as the new record if it beats the stored
 * one. It then fills the points, record and apple texts in Portuguese or English.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameOverScript : MonoBehaviour
{
    public Text txtPontos, txtRecord, txtApples;
    public Color corRecorde;
    string lingua;

    private void Awake()
    {
        lingua = Application.systemLanguage.ToString();
        // Runs in Awake, so the record is saved before the texts read it back.
        CarregarHighScore();
    }

    public static int RandomNum()
    {
        return Random.Range(0, 100);
    }
    void CarregarDadosTexto()
    {
        // Any system language other than Portuguese gets the English labels.
        if (lingua == "Portuguese")
        {
            txtPontos.text = "Pontos: " + Pontos.ScoreGame.ToString("F0");
            txtRecord.text = "Recorde: " + PlayerPrefs.GetFloat("Recorde").ToString("F0");
        }
        else
        {
            txtPontos.text = "Points: " + Pontos.ScoreGame.ToString("F0");
            txtRecord.text = "HighScore: " + PlayerPrefs.GetFloat("Recorde").ToString("F0");
        }
    }
    void CarregarHighScore()
    {
        // The comparison is strict, so a tie keeps the old record and the normal text colour.
        if (PlayerPrefs.GetFloat("Recorde") < Pontos.ScoreGame)
        {
            //Modificar recorde caso tiver acabado
            PlayerPrefs.SetFloat("Recorde", Mathf.RoundToInt(Pontos.ScoreGame));

            //Pintar o texto de recorde igual highscore
            txtPontos.color = corRecorde;
        }
        // Recorde is read after the save, so a new record shows the same value as the points.
        CarregarDadosTexto();
        txtApples.text = ": " + ControlePlayer.numApple.ToString();
    }
}
