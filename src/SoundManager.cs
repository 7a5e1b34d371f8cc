using UnityEngine;

/// <summary>
/// Plays the sound effects once through this object's AudioSource, unless MuteSwitch has muted them.
/// </summary>
public class SoundManager : MonoBehaviour
{
    AudioSource fonte;

    void Awake()
    {
        fonte = GetComponent<AudioSource>();
    }

    public void PlaySound(AudioClip som, float volume)
    {
        if (!MuteSwitch.isMuted)
        {
            fonte.PlayOneShot(som, volume);
        }
    }
}
