/*
 * Keeps an effect repeating at this object's position: a coroutine spawns a copy of chosenEffect,
 * waits loopTimeLimit seconds, destroys it and starts the next round through PlayEffect, so Start
 * sets off an endless loop.
 */
using System.Collections;
using UnityEngine;


namespace ObdaNo
{
    public class PolygonLoopScript : MonoBehaviour
    {
        public GameObject chosenEffect;
        public float loopTimeLimit = 2.0f;


        void Start()
        {
            PlayEffect();
        }


        public void PlayEffect()
        {
            // Each round starts a fresh coroutine, so only one effect copy is alive at a time if
            // PlayEffect is called just once.
            StartCoroutine("EffectLoop");
        }

        private IEnumerator EffectLoop()
        {
            GameObject effectPlayer = Instantiate(chosenEffect);
            effectPlayer.transform.position = transform.position;
            yield return new WaitForSeconds(loopTimeLimit);
            Destroy(effectPlayer);
            PlayEffect();
        }

    }
}
