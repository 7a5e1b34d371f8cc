/*
 * Plays the assigned clip on the object's AudioSource each time the object is enabled.
 */
using UnityEngine;

public class ControladorMusica : MonoBehaviour
{
    public AudioClip musica;
    AudioSource som;

    private void Awake()
    {
        som = gameObject.GetComponent<AudioSource>();
    }
    void OnEnable()
    {
        som.clip = musica;
        som.Play();
    }
}
