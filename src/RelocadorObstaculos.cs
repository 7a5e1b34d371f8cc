/*
 * Returns an obstacle to the pool when it passes lugarLimiteZ or when the shielded player hits it.
 * Either way its slot in ObstaculosManager's table is marked 1.
 */
using UnityEngine;

public class RelocadorObstaculos : MonoBehaviour
{
    public float lugarLimiteZ;
    public int idObstaculo;

    public void ResetarObjeto()
    {
        //Trackar os dados da matriz de obstaculos inativos
        ObstaculosManager.podeUsarObstaculos[idObstaculo] = 1;
        gameObject.SetActive(false);
    }
    void FixedUpdate()
    {
        if (gameObject.transform.position.z < lugarLimiteZ)
        {
            ResetarObjeto();
        }
    }
}
