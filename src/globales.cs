/*
 * A frame-count scheduler. Each Update advances the static counters and sets the static
 * numerodepatron that bossuno and rotacionboss read. contador is compared with the patron values
 * to pick patterns 0 to 4 and with the paro values to set 10, which those scripts treat as a
 * pause. Because these fields are static, they are shared by every instance, and each active
 * globales advances them.
 */
using UnityEngine;

public class globales : MonoBehaviour
{

    public static string iniciodeboss ="activado";

    public int timer = 0;
    public static int timerglobal = 0;
    public static int vidaboss = 100;
    public static int numerodepatron = 0;
    public static int reposicionar = 0;
    public static int contadorglobal = 0;
    public int contador = 1;
    public int patron1 = 600;
    public int patron2 = 1200;
    public int patron3 = 1800;
    public int patron4 = 2400;
    public int patron5 = 4800;
    public int patron6 = 0;

    public int paro1 = 0;
    public int paro2 = 0;
    public int paro3 = 0;
    public int paro4 = 0;

    // Start is called before the first frame update
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        timer = timerglobal;
        timerglobal += 1;


        // contador starts at 1 and contadorglobal at 0, so contadorglobal trails by one until the
        // first wrap sets both to 0.
        contador += 1;
        contadorglobal += 1;

        if (contador == patron1)
        {
            numerodepatron = 0;
        }

        if (contador == patron2)
        {
            numerodepatron = 1;

        }
        if (contador == patron3)
        {
            numerodepatron = 2;

        }
        if (contador == patron4)
        {
            numerodepatron = 3;

        }
        if (contador == patron5)
        {
            numerodepatron = 4;

        }
        // contador only grows from 1, so with the default patron6 of 0 no wrap ever happens; a
        // positive Inspector value is needed.
        if (contador == patron6)
        {
            contador = 0;
            contadorglobal = 0;


        }


        // These checks run after the pattern checks, so when a paro value equals a patron value,
        // 10 wins for that frame. Paro values left at 0 never match.
        if (contador == paro1)
        {
            numerodepatron = 10;

        }

        if (contador == paro2)
        {
            numerodepatron = 10;        }

        if (contador == paro3)
        {
            numerodepatron = 10;        }

        if (contador == paro4)
        {
            numerodepatron = 10;        }
    }
}
