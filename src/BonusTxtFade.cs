using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the Text's alpha out over about 1.1 seconds and then hides the object, resetting the timer
/// so the next activation fades again.
/// </summary>
public class BonusTxtFade : MonoBehaviour {

    float tempoDeVida = 1.10f;
	
	// Update is called once per frame
	void Update () {
        tempoDeVida -= Time.deltaTime;
        // Alpha equals the remaining time times 283.33 over 255; at 0.9 seconds left it is 1.0, so
        // the text stays fully opaque for the first 0.2 seconds.
        GetComponent<Text>().color = new Color(GetComponent<Text>().color.r, GetComponent<Text>().color.g, GetComponent<Text>().color.b, tempoDeVida * 283.33f / 255);
        if(tempoDeVida < 0)
        {
            gameObject.SetActive(false);
            tempoDeVida = 1.10f;
        }
	}
}
