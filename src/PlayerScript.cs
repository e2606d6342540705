/*
 * A player controller that moves the body with MovePosition, jumps from the ground, flips Child to
 * face the input direction and fires bullets at fixed intervals while the fire button is held.
 * Grounded is refreshed in FixedUpdate and read in Update.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour
{
    public float speed;
    public float JumpForce;
    bool SmoothOn;
    bool Grounded;
    bool PressingJumpButton;

    Rigidbody2D rg;
    public Transform groundCheck;
    public float checkRadiuis;
    public LayerMask whatIsGround;
    bool DoubleJump;
    bool GradualJump;

    public GameObject Bullet;
    public GameObject PrincipalTurret;
    public float ShootInvervalo;
    float shootTimer;
    public float BulletSpeed;

    public GameObject Child;

    public Vector2 MovementClamp;

    Vector2 moveDirection;
    // Start is called before the first frame update
    void Start()
    {

        rg = GetComponent<Rigidbody2D>();

    }

    // Update is called once per frame
    void Update()
    {
        MovementController();
        ShootPrincipalProjectile();

        // MovementClamp.x is the lower bound and MovementClamp.y the upper bound for x.
        transform.position = new Vector2(Mathf.Clamp(transform.position.x, MovementClamp.x, MovementClamp.y), transform.position.y);
        // Set after MovementController has run, so movement always uses the previous frame's
        // input, and the first frame moves by zero. The vertical axis is included, so up and down
        // input move the body too.
        moveDirection = new Vector2(Input.GetAxisRaw("Horizontal"), Input.GetAxisRaw("Vertical"));
    }

    private void FixedUpdate()
    {


        Grounded = Physics2D.OverlapCircle(groundCheck.position, checkRadiuis, whatIsGround);
    }

    private void MovementController()
    {

        rg.MovePosition(rg.position + moveDirection * speed * Time.deltaTime);


        if (Input.GetButtonDown("Saltar") && Grounded)
        {
            rg.velocity = Vector2.up * JumpForce;

        }

        // An air press only clears DoubleJump and does not change velocity; landing sets it back
        // to true.
        if (Input.GetButtonDown("Saltar") && !Grounded && DoubleJump == true)
        {
            DoubleJump = false;
        }

        if (Grounded == true)
        {

            DoubleJump = true;
            GradualJump = true;
        }

        if (Input.GetButton("Saltar"))
        {

            PressingJumpButton = true;


            // GradualJump is cleared once the "Saltar" axis reaches 1 while the button is held,
            // and landing sets it back to true.
            if (Input.GetAxis("Saltar") >= 1 && GradualJump == true)
            {
                GradualJump = false;

            }

        }
        else
        {
            PressingJumpButton = false;

        }

        if (Input.GetAxisRaw("Horizontal") < 0)
        {
            Child.transform.localRotation = Quaternion.Euler(0, 180, 0);
        }

        if (Input.GetAxisRaw("Horizontal") > 0)
        {
            Child.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }


    }

    /// <summary>
    /// Holding the button fires one bullet each time shootTimer reaches ShootInvervalo seconds. The
    /// timer keeps counting while idle, so the first press can fire immediately.
    /// </summary>
    private void ShootPrincipalProjectile()
    {
        shootTimer += Time.deltaTime;

        if (Input.GetButton("PrincipalFire"))
        {
            if (shootTimer >= ShootInvervalo)
            {
                GameObject Bullet_Go = Instantiate(Bullet, PrincipalTurret.transform.position, PrincipalTurret.transform.rotation);
                Bullet_Go.GetComponent<PlayerBulletScript>().speed = BulletSpeed;
                shootTimer = 0;
            }
          
        }
    }
}
