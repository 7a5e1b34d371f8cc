/*
 * Swaps the button sprite between the sound and mute icons as the static isMuted flag toggles; the
 * flag keeps its value across scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteSwitch : MonoBehaviour
{
    public Image img;
    public Sprite btnMute, btnSound;

    /// <summary>
    /// Starts true, so the first screen shows the sound icon.
    /// </summary>
    public static bool isMuted = true;

    // Start is called before the first frame update
    void Start()
    {
        SpriteSwap();
    }
    void SpriteSwap()
    {
        if (isMuted)
        {
            img.sprite = btnSound;
            isMuted = true;
        }
        else
        {
            img.sprite = btnMute;
            isMuted = false;
        }
    }
    public void Mute()
    {
        isMuted = !isMuted;
        SpriteSwap();
    }
}
