using UnityEngine;

/// <summary>
/// While a run is on, every TempoEntreSpawn seconds places a random free obstacle of the pool in a
/// random lane of LocationX at this object's z. podeUsarObstaculos holds 1 for a free obstacle and 0
/// for one in use; RelocadorObstaculos frees an obstacle once it passes behind the fox.
/// </summary>
public class ObstaculosManager : MonoBehaviour
{
    public static int[] podeUsarObstaculos;
    public GameObject[] obstaculos;
    public float[] LocationX;
    public float TempoEntreSpawn;
    private float timer;

    // Start is called before the first frame update
    void Start()
    {
        podeUsarObstaculos = CenarioManager.MarcarLivres(obstaculos);
        timer = TempoEntreSpawn;
    }

    void Update()
    {
        if (!ControlePlayer.isOnGame)
        {
            return;
        }
        timer -= Time.deltaTime;
        if (timer < 0)
        {
            ColocarObstaculo();
            timer = TempoEntreSpawn;
        }
    }

    void ColocarObstaculo()
    {
        int id = CenarioManager.SortearLivre(podeUsarObstaculos);
        if (id < 0)
        {
            return;
        }
        podeUsarObstaculos[id] = 0;
        float x = LocationX[Random.Range(0, LocationX.Length)];
        obstaculos[id].transform.position = new Vector3(x, obstaculos[id].transform.position.y, transform.position.z);
        obstaculos[id].SetActive(true);
    }
}
