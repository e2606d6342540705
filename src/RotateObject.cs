using UnityEngine;

public class RotateObject : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins clockwise at 500 degrees per second, independent of frame rate.
        transform.Rotate(Vector3.forward * -500 * Time.deltaTime);
    }
}
