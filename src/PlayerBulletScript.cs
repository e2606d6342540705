using UnityEngine;

public class PlayerBulletScript : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// Bullets live three seconds.
    /// </summary>
    float destroyTimer = 3;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        destroyTimer -= Time.deltaTime;
        // Moves along local right, so the turret rotation sets the direction.
        transform.Translate(Vector2.right * speed * Time.deltaTime);
        if(destroyTimer <= 0)
        {
            Destroy(gameObject);
        }

    }
}
