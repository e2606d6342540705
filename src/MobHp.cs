/*
 * Gives an enemy hit points. Each object on layer 12 that enters its trigger takes one HP and is
 * destroyed, except an object named "StarBullet(Clone)", which destroys the enemy at once and is
 * not itself destroyed.
 */
using UnityEngine;

public class MobHp : MonoBehaviour
{
    public int HP;

    void Start()
    {
        
    }

    void Update()
    {
   

    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        //cuando el objetivo del gameobject entra al collider
        if (collision.gameObject.layer == 12)
        {
            if (collision.gameObject.name=="StarBullet(Clone)")
            {
                Destroy(gameObject);
            }
            else
            {

                HP--;


                Destroy(collision.gameObject);
                if (HP <= 0)
                {

                    Destroy(gameObject);
                }
            }
        }
    }

}
