using UnityEngine;

/// <summary>
/// Spawns bonus items while a run is active. A countdown calls Spawn, which rolls a ChanceSpawn
/// percent chance and then a second roll to pick which Bonus prefab to place and how many. Copies
/// line up along z in one randomly chosen lane from LocationX and are destroyed after ten seconds.
/// </summary>
public class AppleSpawner : MonoBehaviour {

    /// <summary>
    /// Spawn indexes elements 0 to 4, so at least five prefabs are needed.
    /// </summary>
    public GameObject[] Bonus;
    public float[] LocationX;
    public float TempoEntreSpawn;
    /// <summary>
    /// Out of 100: a value of 40 lets about 40 percent of timer expiries spawn something.
    /// </summary>
    public int ChanceSpawn;
    private float timer;

	// Use this for initialization
	void Start () {
        timer = TempoEntreSpawn;
	}

    private int RNum()
    {
        return Random.Range(0, 100);
    }

    private float LugarAleatorioX()
    {
        return LocationX[Random.Range(0, LocationX.Length)];
    }

    private void SpawnObject(GameObject obj, int qtdPraSpawnar)
    {
        float xPos = LugarAleatorioX();
        for (int i = 0; i < qtdPraSpawnar; i++)
        {
            // Copies sit 1.5 units apart along z, so five copies cover 6 units.
            GameObject g = Instantiate(obj, new Vector3(xPos, transform.position.y, transform.position.z + (i*1.5f)), obj.transform.rotation);
            Destroy(g, 10f);
        }
    }

    private void Spawn()
    {
        if (RNum() < ChanceSpawn)
        {
            int ra = RNum();
            if (ra < 30)
            {
                SpawnObject(Bonus[0], 5);
            }
            if(ra >= 30 && ra < 50)
            {
                SpawnObject(Bonus[1], 3);
            }
            if (ra >= 50 && ra < 70)
            {
                SpawnObject(Bonus[2], 2);
            }
            if(ra >= 70)
            {
                int ra2 = RNum();

                // A second roll splits the case evenly; Bonus[3] appears only when
                // ControlePlayer.isShielded is false, otherwise that half spawns nothing.
                if(ra2 < 50 && !ControlePlayer.isShielded)
                {
                    SpawnObject(Bonus[3], 1);
                }
                if(ra2 >= 50)
                {
                    SpawnObject(Bonus[4], 1);
                }
            }
        }
        // The timer resets whether or not anything spawned.
        timer = TempoEntreSpawn;
    }

	// Update is called once per frame
	void Update () {
        // The countdown stops outside a run, so items never pile up in menus.
        if(!ControlePlayer.isOnGame)
        {
            return;
        }
        timer -= Time.deltaTime;
        if (timer < 0)
        {
            Spawn();
        }
	}
}
