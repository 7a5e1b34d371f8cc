/*
 * On wake, sets the target frame rate to -1, the platform default.
 */
using UnityEngine;

public class FPSBooster : MonoBehaviour
{
    void Awake()
    {
        Application.targetFrameRate = -1;
    }
}
