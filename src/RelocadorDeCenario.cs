/*
 * Each fixed step, once this scenery piece passes behind lugarLimiteZ on z, marks its idCenario
 * slot as free (1) in the shared CenarioManager table and deactivates itself.
 */
using UnityEngine;

public class RelocadorDeCenario : MonoBehaviour
{
    public float lugarLimiteZ;
    public int idCenario;
    void FixedUpdate()
    {
        if (gameObject.transform.position.z < lugarLimiteZ)
        {
            CenarioManager.podeUsarCenarios[idCenario] = 1;
            gameObject.SetActive(false);
        }
    }
    void DebugarVetor()
    {
        for (int i = 0; i < CenarioManager.podeUsarCenarios.Length; i++)
        {
            Debug.Log("Valor cenario de id: " + i + ": " + CenarioManager.podeUsarCenarios[i]);
        }
    }
}
