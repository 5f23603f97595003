/*
 * Tapping plays the TapEffect clip once on this object's AudioSource, which it fetches on each
 * call.
 */
using UnityEngine;

public class TapEffectScript : MonoBehaviour
{
    AudioSource Tap;
    public AudioClip TapEffect;

    public void Tapping()
    {
        Tap = GetComponent<AudioSource>();
        Tap.PlayOneShot(TapEffect);
    }
}
