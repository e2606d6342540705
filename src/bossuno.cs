/*
 * Spawns disaproboss1 at the player's position every intervalo frames while globales.iniciodeboss
 * is "activado" and numerodepatron is not 10. The interval switches at global counter marks:
 * intervalo2 from 1200, the start value at 2400 and at 1, and intervalo3 from 3600.
 */
using UnityEngine;

public class bossuno : MonoBehaviour
{
    public GameObject player;

    public GameObject disaproboss1;
   public int intervalo = 0;
    int contador = 0;
    private int intervaloreal = 0;

    public int intervalo2 = 0;
    public int intervalo3 = 0;

    void Start()
    {
         intervaloreal = intervalo;
    }

    void Update()
    {
        contador++;


        if (globales.contadorglobal == 1200 )
        {
            intervalo = intervalo2;
        }

        if (globales.contadorglobal == 2400)
        {
            intervalo = intervaloreal;
        }


        if (globales.contadorglobal == 3600)
        {
            intervalo = intervalo3;
        }

        if (globales.contadorglobal == 1)
        {
            intervalo = intervaloreal;
        }

        if (globales.numerodepatron != 10)
        {
            if (globales.iniciodeboss == "activado")
            {
                // Because contador must exceed intervalo after being reset to 0, an interval of 30
                // spawns once every 31 frames.
                if (contador > intervalo)
                {
                    Instantiate(disaproboss1, player.transform.position, player.transform.rotation);
                    contador = 0;
                }
            }
        }
        

       
    }

}
