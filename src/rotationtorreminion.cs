using UnityEngine;

public class rotationtorreminion : MonoBehaviour
{
    // Start is called before the first frame update
    public float velocidad = 0;
    public float velocidad2 = 0;
    public float anguloinicial = 0;
    public float anguloinicial2 = 0;
    public int contador = 0;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        contador += 1;

        // Exact float comparisons against the frame counter, so the values must be whole frame
        // counts.
        if (contador == velocidad)
        {
            transform.Rotate(0, 0, anguloinicial);
        }

        if (contador == velocidad2)
        {
            // Reset at velocidad2 means velocidad has to be smaller to fire within the cycle.
            contador = 0;
            transform.Rotate(0, 0, (anguloinicial2));
        }

    }
}
