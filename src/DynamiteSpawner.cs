/*
 * Launches the dynamite with an upward impulse and plays the fuse clip on start. When a collider
 * tagged "blade" enters its trigger, it waits 0.2 s and then plays the explosion particles and the
 * boom clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DynamiteSpawner : MonoBehaviour
{
    Rigidbody2D rb;
    public ParticleSystem explosion;
    private AudioSource boom; /// Dynamite patlama sesi.
    public AudioClip boomEffect;
    /// Dynamite Sesleri
    public AudioClip fuseEffect;/// Dynamite el yemek.

    private AudioSource fuse;

    /// Silah ateslenme hizi.
    public float startForce = 13f;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        // Impulse mode applies startForce at once along the object's local up, so the object's
        // rotation sets the launch direction.
        rb.AddForce(transform.up * startForce, ForceMode2D.Impulse);

        /// Dynamite el yemek sesi.
        fuse = GetComponent<AudioSource>();
        fuse.PlayOneShot(fuseEffect);
    }

    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "blade")
        {
            StartCoroutine(BoomDynamite());
        }
    }

    public void StopMovement()
    {
        transform.Translate(transform.up * 0 * Time.deltaTime);
    }

    IEnumerator BoomDynamite()
    {
        yield return new WaitForSeconds(0.2f);
        explosion.Play();

        /// Dynamite patlama sesi.
        boom = GetComponent<AudioSource>();
        boom.PlayOneShot(boomEffect);
    }
}
