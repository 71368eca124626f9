using UnityEngine;

public class Rocket : MonoBehaviour
{
    public Transform target;
    public float MissileSpeed;
    private Rigidbody2D rocketRigidbody;
    private float turn, turnGrowth;

    public Rocket()
    {
        turn = 2.5f;
    }

    private void Awake()
    {
        rocketRigidbody = gameObject.GetComponent<Rigidbody2D>();
    }

    private void Start()
    {
        Invoke("Explode", 5.0f);
    }

    void FixedUpdate()
    {
        if (target == null) return;
        Quaternion rot = Quaternion.LookRotation(transform.position - target.position, Vector3.forward);

        // Zeroing x and y leaves only the z rotation, keeping the missile turning in the 2D plane.
        rot.x = 0;
        rot.y = 0;

        transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * turn);

        rocketRigidbody.velocity = transform.up * MissileSpeed; // constant speed

        if (turn < 40f)
        {
            // Acceleration grows with deltaTime squared, so with the fixed step of 0.02 s each
            // tick adds 0.02 to turnGrowth, and turn rises quadratically until it passes 40.
            turnGrowth += Time.deltaTime * Time.deltaTime * 50.0f;
            turn += turnGrowth;
        }
    }

    // This method deletes the gameObject itself after 5 seconds from the start.
    private void Explode()
    {
        // Cancelling stops the timed call from firing again after a trigger hit.
        CancelInvoke("Explode");
        Destroy(gameObject);
    }
    // This method deletes the gameObject itself when it gets into contact with an enemy.
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Enemy")) Explode();
    }
}
