/*
 * Launches a meat piece with one upward impulse and a whoosh sound, then spins it every frame.
 * When it enters a trigger tagged blade, it is replaced by the cut prefab and two slice particle
 * bursts. The cut piece is removed after 3 s and each particle object after 2 s.
 */
using UnityEngine;

public class meat4Script : MonoBehaviour
{
    public GameObject biftekkesikPrefab;
    private Rigidbody2D rb;
    public float startForce = 13f;
    //speed for rotating
    public float speed = 10f;
    //for sound effect
    private AudioSource Whoosh;
    public AudioClip whooshEffect;
    public ParticleSystem sliceEffect;
    public ParticleSystem sliceEffect2;

    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        // A single impulse along local up sets the launch: with mass 1 and startForce 13, the
        // velocity jumps by 13 units per second.
        rb.AddForce(transform.up * startForce, ForceMode2D.Impulse);

        Whoosh = GetComponent<AudioSource>();
        Whoosh.PlayOneShot(whooshEffect);
    }

    void Update()
    {
        transform.Rotate(Vector3.forward, speed * Time.deltaTime);
    }

    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.tag == "blade")
        {
            // The cut piece and the particles are turned to face from this piece toward the
            // blade's position at contact.
            Vector3 direction = (col.transform.position - transform.position).normalized;
            Quaternion rotation = Quaternion.LookRotation(direction);
            GameObject biftekkesik = Instantiate(biftekkesikPrefab, transform.position, rotation);
            Destroy(biftekkesik, 3f);
            // Destroy takes effect at the end of the frame, so the transform reads and writes
            // below still work.
            Destroy(gameObject);
            // Setting z to -10 before spawning the particles makes them appear at z = -10.
            transform.position = new Vector3(transform.position.x, transform.position.y, -10);
            //slicing animation
            ParticleSystem slicing = Instantiate(sliceEffect, transform.position, rotation);
            transform.position = new Vector3(transform.position.x, transform.position.y, -10);
            ParticleSystem slicing2 = Instantiate(sliceEffect2, transform.position, rotation);

            Destroy(slicing.gameObject, 2f);
            Destroy(slicing2.gameObject, 2f);
        }
    }
}
