/*
 * Moves the boss on a fixed timeline keyed to globales.contadorglobal. It moves down at velocidad
 * for frames 900 to 999 and 3300 to 3399, up at velocidad2 for 1050 to 1149 and 3450 to 3549, and
 * up at velocidad3 for 2100 to 2199 and 4600 to 4699.
 */
using UnityEngine;

public class movimientoboss : MonoBehaviour
{
    // Start is called before the first frame update

    private int activo = 0;
    public float velocidad = 0;
    public float velocidad2 = 0;
    public float velocidad3 = 0;
    public float velocidad4 = 0;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // Each mark is an exact match, so it acts on one frame only. A mark sets activo, and the
        // move branches below then apply from that same frame until the next mark sets 0.
        if (globales.contadorglobal == 900)
        {
            activo = 1;
        }

        if (globales.contadorglobal == 1000)
        {
            activo = 0;
        }

        if(globales.contadorglobal == 1050)
        {
            activo = 2;
        }
        if(globales.contadorglobal == 1150)
        {
            activo = 0;
        }

        if(globales.contadorglobal == 2100)
        {
            activo = 3;
        }

        if(globales.contadorglobal == 2200)
        {
            activo = 0;
        }

        if (globales.contadorglobal == 3300)
        {
            activo = 1;
        }

        if (globales.contadorglobal == 3400)
        {
            activo = 0;
        }

        if (globales.contadorglobal == 3450)
        {
            activo = 2;
        }
        if (globales.contadorglobal == 3550)
        {
            activo = 0;
        }

        if (globales.contadorglobal == 4600)
        {
            activo = 3;
        }

        if (globales.contadorglobal == 4700)
        {
            activo = 0;
        }

        // Keyed to timerglobal, which globales never resets, unlike contadorglobal.
        if (globales.timerglobal == 7300)
        {
            activo = 4;
        }

        if (activo == 0)
        {

        }

        if (activo == 1)
        {
            transform.Translate(Vector2.down  * velocidad * Time.deltaTime);
        }

        if (activo == 2)
        {
            transform.Translate(Vector2.up * velocidad2 * Time.deltaTime);
        }

        if (activo == 3)
        {
            transform.Translate(Vector2.up * velocidad3 * Time.deltaTime);
        }

        // Rotates once by velocidad4 degrees about z and then goes idle.
        if (activo == 4)
        {
            transform.Rotate(0 ,0 , velocidad4);

            activo = 0;
        }

    }
}
