/*
 * Removes the bullet as soon as it collides with anything.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        Destroy(gameObject);
    }
}
