using UnityEngine;

public class CamaraSmoothFollowing : MonoBehaviour
{
    public GameObject Player;
    public float smoothSpeed;
    public Vector2 Separacion;
    public Vector2[] Clamping;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Frame-rate scaled lerp toward the player plus offset; z stays at -10 so the camera keeps
        // looking at the scene.
        transform.position = Vector3.Lerp(transform.position, new Vector3(Player.transform.position.x + Separacion.x, Player.transform.position.y + Separacion.y, -10),smoothSpeed * Time.deltaTime);
        // Clamping[0] is the lower-left limit and Clamping[1] the upper-right; both entries must
        // exist.
        transform.position = new Vector3(Mathf.Clamp(transform.position.x, Clamping[0].x, Clamping[1].x), Mathf.Clamp(transform.position.y, Clamping[0].y, Clamping[1].y), -10);
    }
}
