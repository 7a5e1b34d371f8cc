using UnityEngine;

public class MovimentoAnimal : MonoBehaviour
{
    public bool menu;
    public float anguloMenu;
    float trackerTempo;

    // Start is called before the first frame update
    void Start()
    {
        trackerTempo = 0f;
    }

    Vector3 FuncaoAnguloAnimal()
    {
        if (menu == false)
        {
            return new Vector3(0f, 0f, Mathf.Clamp(Mathf.Sin(trackerTempo * 8f) * ControladorVelocidade.GlobalSpeed, -2f, 2f) / 7);
        }
        else if (menu == true)
        {
            return new Vector3(0f, 0f, Mathf.Clamp(Mathf.Sin(trackerTempo * 8f) * 2.8f, -5f, 5f) / 6);
        }
        return new Vector3(0, 0, 0);
    }
    // Update is called once per frame
    void Update()
    {
        //Enquanto no game
        if (Time.timeScale == 1)
        {
            this.gameObject.transform.Rotate(FuncaoAnguloAnimal());
        }
        trackerTempo += Time.deltaTime;
    }
}
