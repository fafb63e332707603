using UnityEngine;

public class Missile : MonoBehaviour
{
    private Transform target;

    [SerializeField] private float speed;

    public float timer = 3; //Timer for self destruct

    public Ship p1;

    void Start()
    {
        // Homes on the first Ship found at start; the target is never picked again.
        target = FindObjectOfType<Ship>().transform;
    }

    void Update()
    {
        FollowPlayer();

        // Counts down by frame time, so with timer 3 the missile lasts about three seconds.
        timer -= Time.deltaTime;
        if (timer <= 0) //If the timer is 0 then destroy the missile object
        {
            Destroy(gameObject);
        }

    }

    private void FollowPlayer()
    {
        transform.position = Vector3.MoveTowards(transform.position, target.transform.position, speed * Time.deltaTime); //Have the missile move towards the player
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Player")
        {
            Destroy(gameObject);
        }
    }
}
