using UnityEngine;
using UnityEngine.SceneManagement;

public class Puerta : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        //cuando el objetivo del gameobject entra al collider
        if (collision.gameObject.name == "NewPlayer")
        {
            // Cargamos nivel
            Application.LoadLevel(2);
        }

    }
}
