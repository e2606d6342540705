using UnityEngine;
using UnityEngine.SceneManagement;

public class ReinicioJuego : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // A physical collision (not a trigger) with the object named NewPlayer restarts at scene
        // 1.
        if (collision.gameObject.name == "NewPlayer")
        {
            Application.LoadLevel(1);
        }
    }
}
