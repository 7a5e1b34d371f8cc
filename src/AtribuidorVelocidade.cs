/*
 * Each physics step, moves the body towards the player at a percentage of the shared speed.
 */
using UnityEngine;

public class AtribuidorVelocidade : MonoBehaviour
{
    public float PorcentagemVelocidade;
    Rigidbody rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // A percentage of 50 with a speed of 10 gives -5 on z.
        rb.velocity = new Vector3(rb.velocity.x, rb.velocity.y, -ControladorVelocidade.GlobalSpeed * (PorcentagemVelocidade / 100));
    }
}
