/*
 * Switches between the menu and the shop. It sets the camera animator flag and hides the current
 * screen at once, then shows the other screen 1.9 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IrTelaLoja : MonoBehaviour
{
    public Animator animacaoCamera;
    public GameObject TelaMenu, TelaLoja;

    public void IrParaLoja()
    {
        // The camera flag is true while the shop is the target screen.
        animacaoCamera.SetBool("camera", true);

        StartCoroutine(AtivarTela(TelaMenu, TelaLoja));
    }
    public void VoltarParaMenu()
    {
        animacaoCamera.SetBool("camera", false);
        StartCoroutine(AtivarTela(TelaLoja, TelaMenu));
    }
    IEnumerator AtivarTela(GameObject telaVindo, GameObject telaIndo)
    {
        telaVindo.SetActive(false);
        yield return new WaitForSeconds(1.9f);
        telaIndo.SetActive(true);
    }
}
