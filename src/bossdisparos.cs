/*
 * A boss projectile that moves down at velocidad each frame. It is destroyed when its y falls
 * below distancia, when it collides with a layer 9 or layer 10 object, or shortly after activador
 * becomes 1.
 */
using UnityEngine;

public class bossdisparos : MonoBehaviour
{


    public float distancia = 0;
    public float velocidad = 0;

    public int esperar= 0;
    public int activador = 0;
    public int tipodisparo = 0;


    public int activador2 = 0;

  
    // Start is called before the first frame update
    void Start()
    {
        if (tipodisparo==0)
        {
           

        }

        if (tipodisparo==1)
        {
           

        }
    }

    // Update is called once per frame
    void Update()
    {

        activador2 += 1;

     


        transform.Translate(Vector2.down * velocidad * Time.deltaTime);

        if (transform.position.y < distancia)
        {
            Destroy(gameObject);
        }

        // The check runs before the increment, so with esperar starting at 0 and activador 1, the
        // projectile is destroyed on the seventh Update.
        if (esperar > 5)
        {
            Destroy(gameObject);
        }
        if (activador == 1)
        {
            esperar += 1;
        }

      
        
    }
    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.layer == 9)
        {
            Destroy(gameObject);
            Debug.Log("Derpo");
        }


        if (col.gameObject.layer == 10)
        {
            Destroy(gameObject);
            Debug.Log("Derpo");
        }


        
    }
}
