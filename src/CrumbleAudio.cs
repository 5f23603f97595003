/*
 * Plays the assigned clip once through this object's AudioSource as soon as the object starts.
 */
using UnityEngine;

public class CrumbleAudio : MonoBehaviour
{
    /// Egzotik Combo Sesi.
    private AudioSource Whoosh;
    public AudioClip whooshEffect;

    void Start()
    {
        /// Katana Sesi calma.
        Whoosh = GetComponent<AudioSource>();
        Whoosh.PlayOneShot(whooshEffect);

    }

    void Update()
    {
        
    }

}
