using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps a volume slider tied to the music: on Awake it reads the volume of the AudioSource on the
/// object tagged "volume", and its public method passes slider changes on to SoundtrackManager.
/// </summary>
public class AtualizarValorSlider : MonoBehaviour
{
    private Slider sl;
    private SoundtrackManager sound;

    void Awake()
    {
        sound = FindObjectOfType<SoundtrackManager>();
        sl = GetComponent<Slider>();
        // The slider starts at the music's current volume rather than its default.
        Atualizar();    
    }

    private void Atualizar()
    {
        GameObject musica = GameObject.FindGameObjectWithTag("volume");
        sl.value = musica.GetComponent<AudioSource>().volume;
    }

	/// <summary>
	/// This is meant for the slider's change event; it forwards the change to
	/// SoundtrackManager.AlterarVolume.
	/// </summary>
	public void AtualizarVolume()
    {
        sound.AlterarVolume();
    }
}
