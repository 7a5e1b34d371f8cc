/*
 * Fades the Light on this object linearly to zero over life seconds and, if killAfterLife is set,
 * destroys the object once the intensity is used up.
 */
using UnityEngine;

namespace ObdaNo
{
    public class PolygonLightFade : MonoBehaviour
    {
        Light li;
        float initIntensity;
        [Header("Seconds to dim the light")]
        public float life = 0.2f;
        public bool killAfterLife = true;

        void Start()
        {
            if (gameObject.GetComponent<Light>())
            {
                li = gameObject.GetComponent<Light>();
                // The starting intensity fixes the per-second drop, so the fade is linear rather
                // than proportional to what remains.
                initIntensity = li.intensity;

            }
            else
            {
                print("No light object found on " + gameObject.name);
            }
        }
        void Update()
        {
            if (gameObject.GetComponent<Light>())
            {
                // Subtracting initIntensity times deltaTime over life empties the light in life
                // seconds; for example, intensity 2 with life 0.2 drops 10 per second.
                li.intensity = li.intensity - (initIntensity * (Time.deltaTime / life));
                if (killAfterLife)
                {
                    // Intensity can overshoot below zero on the last frame, so the check uses
                    // less-or-equal.
                    if (li.intensity <= 0)
                    {
                        Destroy(gameObject);
                    }
                }
            }
        }
    }
}
