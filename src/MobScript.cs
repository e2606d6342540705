using UnityEngine;

public class MobScript : MonoBehaviour
{
    public int HP;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // Death is checked in Update, so the mob lasts until the next frame after HP hits zero.
        if (HP <= 0)
        {

            Destroy(gameObject);
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {

    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        //cuando el objetivo del gameobject entra al collider
        if(collision.gameObject.layer == 12)
        {
            HP -= 1;
          
            // The bullet is destroyed on every hit, including the killing one.
            Destroy(collision.gameObject);
        }
        
    }

}
