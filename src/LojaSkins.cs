using UnityEngine;

/// <summary>
/// The skin shop: a skin's button calls EscolherSkin with its id (0 to 15). An owned skin ("own" + id
/// is 1; skin 0 is always owned) becomes "idSkinAtual"; one not owned is bought for precos[id] apples
/// when there are enough, and then chosen. Skins 12 to 15 are never sold: only the record unlocks
/// them (CarregarRecordeMenu).
/// </summary>
public class LojaSkins : MonoBehaviour
{
    public int[] precos;

    public void EscolherSkin(int id)
    {
        if (id == 0 || PlayerPrefs.GetInt("own" + id) == 1)
        {
            PlayerPrefs.SetInt("idSkinAtual", id);
        }
        else if (id < 12 && PlayerPrefs.GetInt("apples") >= precos[id])
        {
            PlayerPrefs.SetInt("apples", PlayerPrefs.GetInt("apples") - precos[id]);
            PlayerPrefs.SetInt("own" + id, 1);
            PlayerPrefs.SetInt("idSkinAtual", id);
        }
    }
}
