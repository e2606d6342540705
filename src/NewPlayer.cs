/*
 * Controls the player. FixedUpdate samples the ground check and sets horizontal velocity, while
 * Update handles facing, animator flags, a single and a double jump, an x clamp, held-button
 * shooting and a super shot paid for with currency. Shared state lives on the
 * CanvasGlobalController reached through EventSystem: this script spends its CurrencyCantidad and
 * lowers its PlayerHP. Firing while grounded sets speed to 0, so the next FixedUpdate stops
 * horizontal motion, and releasing the button sets speed back to 7 whatever the Inspector held.
 */
using UnityEngine;

public class NewPlayer : MonoBehaviour
{
    public GameObject EventSystem;
    float moveInput;
    public float speed;
    Vector2 moveDirection;
    /// <summary>
    /// Written only in FixedUpdate, so Update always reads the value from the most recent physics
    /// step.
    /// </summary>
    bool Grounded;
    public float JumpForce;
    public bool DoubleJump;
    public Vector2 PlayerClamp;

    Rigidbody2D rg;
    public Transform groundCheck;
    public float checkRadiuis;
    public LayerMask whatIsGround;
    public GameObject SpritePlayer;

    public GameObject[] BulletGO;

    public GameObject Turret;
    public float bulletSpeed;
    public float intervaloBullet;
    float timerBullet;

    /// <summary>
    /// Seconds since the last ground jump. The jump animation flags are cleared only once 0.1 s
    /// have passed, so a frame that still reports Grounded right after takeoff does not cancel
    /// "Jumping" at once.
    /// </summary>
    float timerJumpArreglo;

    public float rotationSpeed;

    public AudioSource audiop;

    public AudioClip audioReal;

    // Start is called before the first frame update
    void Start()
    {

        rg = GetComponent<Rigidbody2D>();

    }

    private void FixedUpdate()
    {
        Grounded = Physics2D.OverlapCircle(groundCheck.position, checkRadiuis, whatIsGround);

        moveInput = Input.GetAxisRaw("Horizontal");
        rg.velocity = new Vector2(moveInput * speed, rg.velocity.y);
    }
    void Update()
    {
        timerJumpArreglo += Time.deltaTime;


        if (Input.GetAxisRaw("Horizontal") < 0)
        {
            SpritePlayer.transform.localRotation = Quaternion.Euler(0, 180, 0);
            if (Input.GetButton("PrincipalFire") == false)
            {
                SpritePlayer.GetComponent<Animator>().SetBool("Running", true);
            }
            
        }


        if (Input.GetAxisRaw("Horizontal") > 0)
        {
            SpritePlayer.transform.localRotation = Quaternion.Euler(0, 0, 0);
            if (Input.GetButton("PrincipalFire") == false)
            {
                SpritePlayer.GetComponent<Animator>().SetBool("Running", true);
            }
        }

        if (Input.GetAxisRaw("Horizontal") == 0)
        {
            SpritePlayer.GetComponent<Animator>().SetBool("Running", false);
        }

        // Runs after the facing checks, so grounded firing overrides the "Running" flag they may
        // have set this frame.
        if (Input.GetButton("PrincipalFire") && Grounded)
        {
            SpritePlayer.GetComponent<Animator>().SetBool("Running", false);
        }



        if (Grounded)
        {
            DoubleJump = false;

            if (timerJumpArreglo >= 0.1f)
            {

                SpritePlayer.GetComponent<Animator>().SetBool("Jumping", false);
                SpritePlayer.GetComponent<Animator>().SetBool("DoubleJumping", false);
            }


        }



        // Replaces the whole velocity, so horizontal speed is 0 until the next FixedUpdate
        // rewrites x from input.
        if (Input.GetButtonDown("Saltar") && Grounded)
        {

            rg.velocity = Vector2.up * JumpForce;
            timerJumpArreglo = 0;
            SpritePlayer.GetComponent<Animator>().SetBool("Jumping", true);




        }

        // Grounded does not change within Update, so this and the ground jump can never both fire
        // in one frame. DoubleJump set to true means the air jump is spent, and landing resets it
        // above.
        if (Input.GetButtonDown("Saltar") && !Grounded && DoubleJump == false)
        {
            rg.velocity = Vector2.up * JumpForce;
            DoubleJump = true;
            SpritePlayer.GetComponent<Animator>().SetBool("DoubleJumping", true);

        }

        // PlayerClamp.x is the lower bound and PlayerClamp.y the upper bound for the x position.
        transform.position = new Vector2(Mathf.Clamp(transform.position.x, PlayerClamp.x, PlayerClamp.y), transform.position.y);


        //Disparos
        timerBullet += Time.deltaTime;
        // timerBullet keeps counting while not firing, so the first frame of holding fires at once
        // if intervaloBullet has already elapsed.
        if (Input.GetButton("PrincipalFire") && Grounded)
        {


            // One sound at a time while the button is held.
            if (!audiop.isPlaying)
            {
                audiop.PlayOneShot(audioReal, 1);
            }

            SpritePlayer.GetComponent<Animator>().SetBool("Attacking", true);

            speed = 0;

            if (timerBullet >= intervaloBullet)
            {
                GameObject Bullet = Instantiate(BulletGO[0], Turret.transform.position, Turret.transform.rotation);
                Bullet.GetComponent<PlayerBulletScript>().speed = bulletSpeed;
                timerBullet = 0;
            }

        }
        else
        {
            SpritePlayer.GetComponent<Animator>().SetBool("Attacking", false);
            speed = 7;
            audiop.Stop();
        }

        // The button is read while held, but CurrencyCantidad is reset to 0 after the spawn, so
        // each 5 units buy exactly one super bullet. Its speed is fixed at 15 rather than
        // bulletSpeed.
        if (Input.GetButton("SuperFire") && Grounded)
        {
            if (EventSystem.GetComponent<CanvasGlobalController>().CurrencyCantidad >= 5)
            {


                SpritePlayer.GetComponent<Animator>().SetBool("Attacking", true);

                speed = 0;


                GameObject Bullet = Instantiate(BulletGO[1], Turret.transform.position, Turret.transform.rotation);
                Bullet.GetComponent<PlayerBulletScript>().speed = 15;

                EventSystem.GetComponent<CanvasGlobalController>().CurrencyCantidad = 0;


          
            }
           
        }
    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        //cuando el objetivo del gameobject entra al collider
        if (collision.gameObject.layer == 15)
        {
            // Each entry of a layer 15 object costs one HP, and CanvasGlobalController reloads the
            // scene once HP reaches 0.
            EventSystem.GetComponent<CanvasGlobalController>().PlayerHP -= 1;
         

        }

    }

}
