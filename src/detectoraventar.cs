/*
 * Steps this object sideways on a frame-counter cycle. When a layer 10 object enters its trigger,
 * it pushes the player object through a short arc, upward and then downward, shifted sideways in
 * the direction this object last moved. The arc is timed by contasalto counting up from 0.
 */
using UnityEngine;

public class detectoraventar : MonoBehaviour
{

    public GameObject player;
    public float velocidad = 0;
    public float velocidad2 = 0;
    public float tiempocambio = 0;
    public float tiempocambio2 = 0;

    public static string aventar = "desactivado";

    private int contador = 0;
    private int activo = 0;
    private int activonaso = 0;
    private int contasaltoactivado = 0;
    public int contasalto = 10;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        contador++;
        if (contador == 0 )
        {
            activo = 0;
        }
        if (contador == tiempocambio)
        {
            activo = 1;
        }
        if (contador == tiempocambio2)
        {
            activo = 0;
            contador = 0;
        }

        if (contador == 401)
        {
            activo = 4;
        }





        // Each branch sets activo to 2 right after its move, so each switch to 0 or 1 yields a
        // single frame of movement. activonaso records that direction for the player push.
        if (activo == 0)
        {
            
            transform.Translate(Vector2.left * velocidad * Time.deltaTime);
            activo = 2;
            activonaso = 0;
        }

        if (activo == 1)
        {
           
            transform.Translate(Vector2.right * velocidad * Time.deltaTime);
            activo = 2;
            activonaso = 1;
        }

        if (activo == 4)
        {

        }


        if (Input.GetKeyDown(KeyCode.UpArrow))
        {

           
        }

        if (contasaltoactivado == 1)
        {
            contasalto += 1;
        }

        // After a trigger, contasalto counts up first: values 1 to 9 push up (nine frames), 10
        // does nothing, and 11 to 19 push down (nine frames).
        if (contasalto < 10)
        {
            if (activonaso == 0)
            {
                player.transform.Translate(Vector2.left * velocidad2 * Time.deltaTime);
            }

            if (activonaso == 1)
            {
                player.transform.Translate(Vector2.right * velocidad2 * Time.deltaTime);
            }


                player.transform.Translate(Vector2.up * velocidad2 * Time.deltaTime);
               
         

        }

        if (contasalto > 10)
        {

            if (activonaso == 0)
            {
                player.transform.Translate(Vector2.left * velocidad2 * Time.deltaTime);
            }

            if (activonaso == 1)
            {
                player.transform.Translate(Vector2.right * velocidad2 * Time.deltaTime);
            }


            player.transform.Translate(Vector2.down * velocidad2 * Time.deltaTime);


        }




        // Ends the arc and sets activonaso to 2, so no sideways push happens until a later
        // direction switch sets it to 0 or 1 again.
        if (contasalto == 19)
        {
            contasalto = 10;
            contasaltoactivado = 0;
            activonaso = 2;
        }

    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        //cuando el objetivo del gameobject entra al collider
        if (col.gameObject.layer == 10)
        {

            contasaltoactivado = 1;
            contasalto = 0;

            Debug.Log("Derpo");
        }
    }

}
