/*
 * Drives the player ship. Horizontal input turns it, vertical input moves it along its facing, and
 * Space fires a bullet from firePoint at most once per fireDelay. Touching a Missile-tagged object
 * credits the enemy score and sends both the ship and ufo back to their start positions.
 */
using UnityEngine;

public class Ship : MonoBehaviour
{
    public float speed = 5f;
    public float rotSpeed = 180f;

    public Rigidbody2D rb;

    public GameObject bulletP; //Bullet Prefab
    public Transform firePoint; 
    public float fireDelay = 0.5f; 
    public float fireSpeed; 
    private float coolDownTimer;

    public Vector3 startP; 
    public UFO ufo; 

    void Start()
    {
        rb.GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        Quaternion rot = transform.rotation; 
        float z = rot.eulerAngles.z;
        // Subtracting makes positive horizontal input turn clockwise; for example, input 1 with
        // rotSpeed 180 over a 0.1 s frame turns the ship 18 degrees.
        z -= Input.GetAxis("Horizontal") * rotSpeed * Time.deltaTime; 
        rot = Quaternion.Euler(0,0,z);
        transform.rotation = rot;

        Vector3 pos = transform.position;

        Vector3 velocity = new Vector3(0,Input.GetAxis("Vertical")* speed * Time.deltaTime,0);
        
        // Rotating the local up step by rot moves the ship along its nose direction rather than
        // the world's y axis.
        pos += rot * velocity;
        transform.position = pos;

        if(Input.GetKeyDown(KeyCode.Space) && coolDownTimer <= 0)
        {
            coolDownTimer = fireDelay; //debounce, can only shoot once every half second
            Shoot();
        }
        // This runs every frame, so the timer keeps dropping below zero while idle and the next
        // press fires at once.
        coolDownTimer-=Time.deltaTime;
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Missile")
        {
            Death(); 
        }
    }

    private void Death()
    {
        Reset(); 
        Score.enemyScore++;
        ufo.Reset();
    }

    private void Shoot() //when space is pressed, add force to the bullets
    {
        GameObject bullet = Instantiate(bulletP, firePoint.position, firePoint.rotation);
        bullet.GetComponent<Rigidbody2D>().AddForce(firePoint.up * fireSpeed, ForceMode2D.Impulse);
    }

    public void Reset() 
    {
        rb.velocity = Vector2.zero;
        transform.position = startP;
    }

}
