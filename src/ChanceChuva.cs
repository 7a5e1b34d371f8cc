/*
 * At start, draws one number from 0 to 99 and activates one weather object: the two rain objects
 * and the snow each get 20 outcomes, and the fireflies get the other 40.
 */
using UnityEngine;

public class ChanceChuva : MonoBehaviour
{
    public GameObject neve;
    public GameObject chuva0;
    public GameObject chuva1;
    public GameObject vagalumes;

    // Start is called before the first frame update
    void Start()
    {
        CriarClima();
    }

    void CriarClima()
    {
        int num = RandomNum();
        //20%
        if (num < 20)
        {
            chuva0.SetActive(true);
        }
        //20%
        if (num >= 20 && num < 40)
        {
            chuva1.SetActive(true);
        }
        //20%
        if (num >= 40 && num < 60)
        {
            neve.SetActive(true);
        }
        // Covers 60 to 99, so the fireflies come up in 40 of the 100 outcomes.
        if (num >= 60)
        {
            vagalumes.SetActive(true);
        }
    }

    //Inteiro de 0 a 99
    int RandomNum()
    {
        return Random.Range(0, 100);
    }
}
