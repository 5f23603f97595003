/*
 * On start, it plays the whoosh clip once through this object's AudioSource.
 */
using UnityEngine;

public class WhooshFX : MonoBehaviour
{
    AudioSource Whoosh;
    public AudioClip whooshEffect;

    private void Start()
    {
        Whoosh = GetComponent<AudioSource>();

        Whoosh.PlayOneShot(whooshEffect);
    }
}
