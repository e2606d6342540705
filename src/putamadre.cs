using UnityEngine;
using UnityEngine.SceneManagement;

public class putamadre : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Saltar"))
        {
            // The jump button on this screen loads scene index 1.
            Application.LoadLevel(1);
        }
        
    }
}
