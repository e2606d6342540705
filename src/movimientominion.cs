/*
 * Moves on two independent frame cycles, left then right at velocidad and up then down at
 * velocidad2, with each counter reset at its second threshold. The counters are ints compared by
 * exact equality with float fields, so thresholds must be whole numbers to ever match.
 */
using UnityEngine;

public class movimientominion : MonoBehaviour
{
    public float velocidad = 0;
    public float tiempocambio = 0;
    public float tiempocambio2 = 0;

    public float velocidad2 = 0;
    public float tiempocambiobuela = 0;
    public float tiempocambiobuela2 = 0;




    private int contador = 0;
    private int activo = 0;

    private int contador2 = 0;
    private int activo2 = 0;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        contador += 1;
        contador2 += 1;
        if (contador == 0)
        {
            activo = 0;
        }
        if (contador == tiempocambio)
        {
            activo = 1;
        }
        // With tiempocambio 50 and tiempocambio2 100, frames 50 to 99 go right. Frame 100 resets
        // the counter and moves left, so each cycle is 50 frames each way. If tiempocambio2 is
        // smaller than tiempocambio, the reset comes first and the direction never switches.
        if (contador == tiempocambio2)
        {
            activo = 0;
            contador = 0;
        }

        if (activo == 0)
        {
            transform.Translate(Vector2.left * velocidad * Time.deltaTime);

        }

        if (activo == 1)
        {
            transform.Translate(Vector2.right * velocidad * Time.deltaTime);
        }

        if (contador2 == 0)
        {
            activo2 = 0;
        }
        if (contador2 == tiempocambiobuela)
        {
            activo2 = 1;
        }
        if (contador2 == tiempocambiobuela2)
        {
            activo2 = 0;
            contador2 = 0;
        }

        if (activo2 == 0)
        {
            transform.Translate(Vector2.up * velocidad2 * Time.deltaTime);

        }

        if (activo2 == 1)
        {
            transform.Translate(Vector2.down * velocidad2 * Time.deltaTime);
        }

    }


    }
