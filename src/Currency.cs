using UnityEngine;

public class Currency : MonoBehaviour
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
        
        // Pickup only by layer 10.
        if (collision.gameObject.layer == 10)
        {
            // Looks up EventSystem by name on each pickup; it must hold a CanvasGlobalController.
            GameObject.Find("EventSystem").GetComponent<CanvasGlobalController>().CurrencyCantidad += 1;
            Destroy(gameObject);
        }


        
    }
}
