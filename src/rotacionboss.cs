/*
 * Sweeps the boss's z rotation back and forth using one of five parameter sets chosen by
 * globales.numerodepatron values 0 to 4. Any other value, including 10, leaves the rotation
 * unchanged. Each active frame rotates by velocidadN degrees, positive for "derecha" and negative
 * for "izquierda", and the direction flips once the shared inicial counter exceeds tiempocambioN.
 * At set contadorglobal marks, a one-off extra rotation by anguloinicialN is applied and the
 * counter is reset.
 */
using UnityEngine;

public class rotacionboss : MonoBehaviour
{
    // Start is called before the first frame update

    public int inicial = 0;
    private int reposicionar2 = 0;

    public float velocidad = 0;
    public int tiempocambio = 0;
    /// <summary>
    /// Must be exactly "derecha" or "izquierda"; any other string neither rotates nor ever flips.
    /// The same holds for direcinicial2 to direcinicial5.
    /// </summary>
    public string direcinicial = "derecha";
    public float anguloinicial = 0;

    public float velocidad2 = 0;
    public int tiempocambio2 = 0;
    public string direcinicial2 = "derecha";
    public float anguloinicial2 = 0;

    public float velocidad3 = 0;
    public int tiempocambio3 = 0;
    public string direcinicial3 = "derecha";
    public float anguloinicial3 = 0;

    public float velocidad4 = 0;
    public int tiempocambio4 = 0;
    public string direcinicial4 = "derecha";
    public float anguloinicial4 = 0;

    public float velocidad5 = 0;
    public int tiempocambio5 = 0;
    public string direcinicial5 = "derecha";
    public float anguloinicial5 = 0;


        

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (globales.numerodepatron == 10)
        {

        }

        if (globales.numerodepatron == 0)
        {

            // The offset applies only if numerodepatron is 0 on the exact frame contadorglobal
            // equals 1.
            if(globales.contadorglobal == 1)
            {
                transform.Rotate(0, 0, anguloinicial);
                inicial = 0;
            }
            
            if(direcinicial == "derecha")
            {
                transform.Rotate(0, 0, (velocidad));
            }
            if(direcinicial == "izquierda")
            {
                transform.Rotate(0, 0, (-velocidad));
            }
            // With tiempocambio 3, inicial counts 1, 2, 3, 4 and flips on 4, giving four frames of
            // rotation in each direction.
            inicial += 1;
            if (inicial > tiempocambio)
            {
                if (direcinicial == "derecha")
                {
                    direcinicial = "izquierda";
                }
                else if(direcinicial == "izquierda")
                {
                    direcinicial = "derecha";
                }
                inicial = 0;
            }
        }


        if (globales.numerodepatron == 1)
        {

            // Applies only if numerodepatron is already 1 on the frame contadorglobal equals 1200.
            if (globales.contadorglobal == 1200)
            {
                transform.Rotate(0, 0, anguloinicial2);
                inicial = 0;
            }

            if (direcinicial2 == "derecha")
            {
                transform.Rotate(0, 0, (velocidad2));
            }
            if (direcinicial2 == "izquierda")
            {
                transform.Rotate(0, 0, (-velocidad2));
            }
            inicial += 1;
            if (inicial > tiempocambio2)
            {
                if (direcinicial2 == "derecha")
                {
                    direcinicial2 = "izquierda";
                }
                else if (direcinicial2 == "izquierda")
                {
                    direcinicial2 = "derecha";
                }
                inicial = 0;
            }
        }

        if (globales.numerodepatron == 2)
        {


            // Applies only if numerodepatron is 2 on the frame contadorglobal equals 2400.
            if (globales.contadorglobal == 2400)
            {
                transform.Rotate(0, 0, anguloinicial3);
                inicial = 0;
            }

           
            if (direcinicial3 == "derecha")
            {
                transform.Rotate(0, 0, (velocidad3));
            }
            if (direcinicial3 == "izquierda")
            {
                transform.Rotate(0, 0, (-velocidad3));
            }
            inicial += 1;
            if (inicial > tiempocambio3)
            {
                if (direcinicial3 == "derecha")
                {
                    direcinicial3 = "izquierda";
                }
                else if (direcinicial3 == "izquierda")
                {
                    direcinicial3 = "derecha";
                }
                inicial = 0;
            }
        }

        if (globales.numerodepatron == 3)
        {


            // Applies only if numerodepatron is 3 on the frame contadorglobal equals 3600.
            if (globales.contadorglobal == 3600)
            {
                transform.Rotate(0, 0, anguloinicial4);
                inicial = 0;
            }

     
            if (direcinicial4 == "derecha")
            {
                transform.Rotate(0, 0, (velocidad4));
            }
            if (direcinicial4 == "izquierda")
            {
                transform.Rotate(0, 0, (-velocidad4));
            }
            inicial += 1;
            if (inicial > tiempocambio4)
            {
                if (direcinicial4 == "derecha")
                {
                    direcinicial4 = "izquierda";
                }
                else if (direcinicial4 == "izquierda")
                {
                    direcinicial4 = "derecha";
                }
                inicial = 0;
            }
        }

        if (globales.numerodepatron == 4)
        {


            // Applies only if numerodepatron is 4 on the frame contadorglobal equals 5001.
            if (globales.contadorglobal == 5001)
            {
                transform.Rotate(0, 0, anguloinicial5);
                inicial = 0;
            }


            if (direcinicial5 == "derecha")
            {
                transform.Rotate(0, 0, (velocidad5));
            }
            if (direcinicial5 == "izquierda")
            {
                transform.Rotate(0, 0, (-velocidad5));
            }
            inicial += 1;
            if (inicial > tiempocambio5)
            {
                if (direcinicial5 == "derecha")
                {
                    direcinicial5 = "izquierda";
                }
                else if (direcinicial5 == "izquierda")
                {
                    direcinicial5 = "derecha";
                }
                inicial = 0;
            }
        }

    }
}
