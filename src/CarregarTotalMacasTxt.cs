/*
 * Shows the saved lifetime apple total on its Text, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class CarregarTotalMacasTxt : MonoBehaviour
{
    Text txt;

    void Start()
    {
        txt = GetComponent<Text>();
    }
    void Update()
    {
        txt.text = ": " + PlayerPrefs.GetInt("apples");
    }
}
