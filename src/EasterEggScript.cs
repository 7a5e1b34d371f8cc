/*
 * Every third call to ClickLogo spawns the fruit prefab near this object, and then the count
 * starts over.
 */
using UnityEngine;

public class EasterEggScript : MonoBehaviour
{
    int counter;
    public GameObject fruit;

    public void ClickLogo()
    {
        counter += 1;

        if (counter == 3)
        {
            SpawnEgg();
            counter = 0;
        }
    }

    float RNum()
    {
        // A value in -1..1 divided by one in 1..5, so the offset stays within ±1 and tends to fall
        // near zero.
        return (Random.Range(-1f, 1f) / Random.Range(1f, 5f));
    }

    void SpawnEgg()
    {
        Instantiate(fruit, new Vector3(transform.position.x + RNum(), transform.position.y, transform.position.z + RNum()), fruit.transform.rotation);
    }
}
