/*
 * Pauses or resumes the game by setting the global time scale to 0 or 1.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour
{
    public PauseScript()
    {

    }
    public void PauseGame()
    {
        Time.timeScale = 0f;
    }
    public void ResumeGame()
    {
        Time.timeScale = 1f;
    }
}
