using UnityEngine;

/// <summary>
/// Applies the saved fox skin: the stored index "idSkinAtual" selects a material from Fox_Skins for
/// the mesh renderer.
/// </summary>
public class CarregarTexturaScript : MonoBehaviour {

    public Material[] Fox_Skins;
    public SkinnedMeshRenderer mesh;

	// Use this for initialization
	void Start () {
        // An unset key reads as 0, which gives the first skin.
        CarregarSkin(PlayerPrefs.GetInt("idSkinAtual"));
	}

    void CarregarSkin(int id)
    {
        mesh.material = Fox_Skins[id];
    }
}
