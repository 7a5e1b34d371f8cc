using UnityEngine;

/// <summary>
/// Keeps the scenery going: whenever the last piece has come closer than zLimiteFrente, a random free
/// piece is placed right ahead of it. podeUsarCenarios holds 1 for a free piece and 0 for one in use;
/// RelocadorDeCenario frees a piece once it passes behind the fox.
/// </summary>
public class CenarioManager : MonoBehaviour
{
    public static int[] podeUsarCenarios;
    public GameObject[] cenarios;
    public float comprimentoCenario;
    public float zLimiteFrente;
    GameObject ultimoCenario;

    // Start is called before the first frame update
    void Start()
    {
        podeUsarCenarios = MarcarLivres(cenarios);
        // The scene starts with the first piece in place.
        ultimoCenario = cenarios[0];
    }

    void Update()
    {
        if (ultimoCenario.transform.position.z + comprimentoCenario > zLimiteFrente)
        {
            return;
        }
        int id = SortearLivre(podeUsarCenarios);
        if (id < 0)
        {
            return;
        }
        podeUsarCenarios[id] = 0;
        Vector3 pos = ultimoCenario.transform.position;
        cenarios[id].transform.position = new Vector3(pos.x, pos.y, pos.z + comprimentoCenario);
        cenarios[id].SetActive(true);
        ultimoCenario = cenarios[id];
    }

    /// <summary>
    /// 1 for each piece of the pool that starts inactive (free), 0 for one already in use.
    /// </summary>
    public static int[] MarcarLivres(GameObject[] pecas)
    {
        int[] podeUsar = new int[pecas.Length];
        for (int i = 0; i < pecas.Length; i++)
        {
            podeUsar[i] = pecas[i].activeSelf ? 0 : 1;
        }
        return podeUsar;
    }

    /// <summary>
    /// Draws one of the entries that hold 1 (free); -1 when none is free.
    /// </summary>
    public static int SortearLivre(int[] podeUsar)
    {
        int livres = 0;
        foreach (int p in podeUsar)
        {
            livres += p;
        }
        if (livres == 0)
        {
            return -1;
        }
        int sorteado = Random.Range(0, livres);
        for (int i = 0; i < podeUsar.Length; i++)
        {
            if (podeUsar[i] == 1 && sorteado-- == 0)
            {
                return i;
            }
        }
        return -1;
    }
}
