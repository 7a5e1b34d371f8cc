using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets the volume of the music (the AudioSource on the object tagged "volume") to the volume
/// slider's value.
/// </summary>
public class SoundtrackManager : MonoBehaviour
{
    public Slider sliderVolume;

    public void AlterarVolume()
    {
        GameObject.FindGameObjectWithTag("volume").GetComponent<AudioSource>().volume = sliderVolume.value;
    }
}
