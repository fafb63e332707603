/*
 * Moves the enemy straight toward the ship and spawns enemyFire at spawner on a fixed interval.
 * When a Bullet-tagged object hits it, it returns to startP, credits the player score and resets
 * p1.
 */
using UnityEngine;

public class UFO : MonoBehaviour
{

    private Transform target;
    [SerializeField] private float speed; 

    public GameObject enemyFire;
    public float fireDelay = 0.5f; 
    private float coolDownTimer; 
    public Transform spawner;

    public Ship p1;
    public Vector3 startP;
    public Rigidbody2D rb;

    void Start()
    {
       rb.GetComponent<Rigidbody2D>(); 
       target = FindObjectOfType<Ship>().transform;
    }

   
    void Update()
    {
        FollowPlayer();

        coolDownTimer-=Time.deltaTime;

        // The timer starts at zero, so the first shot spawns on the first frame; after that one
        // spawns every fireDelay seconds.
        if(coolDownTimer <= 0)
        {
            coolDownTimer = fireDelay; 
            Instantiate(enemyFire, spawner.position, spawner.rotation);
        }
    }

    private void OnCollisionEnter2D(Collision2D other) //when colliding with a bullet, destroy the ufo
    {
        if(other.gameObject.tag == "Bullet")
        {
            Death();
        }
    }

    public void Death()
    {
        Reset();
        Score.Player1Score++;
        p1.Reset(); 
    }

    private void FollowPlayer() //Have the ufo follow the player
    {
        // MoveTowards limits each step to speed times frame time and never overshoots the target.
        transform.position = Vector3.MoveTowards(transform.position, target.transform.position, speed * Time.deltaTime);
    }

    public void Reset()
    {
        rb.velocity = Vector2.zero;
        transform.position = startP;
    }
}
