/*
 * Start sets the global audio volume from the Sound preference: 1 mutes and 0 gives full volume.
 * Shaking has to be started as a coroutine. For duration seconds it sets the local x and y each
 * frame to random values within ±magnitude around the local origin, then restores the saved
 * position.
 */
using UnityEngine;
using System.Collections;

public class shake : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // A missing key reads as 0, which gives full volume. Any other stored value leaves the
        // volume unchanged.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioListener.volume = 0f;
        }

        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioListener.volume = 1f;
        }
    }

    public IEnumerator Shaking(float duration, float magnitude)
    {
        Vector3 originalPos = transform.localPosition;
        float elapsed = 0.0f;

        while (elapsed < duration)
        {
            float x = Random.Range(-1f, 1f) * magnitude;
            float y = Random.Range(-1f, 1f) * magnitude;

            transform.localPosition = new Vector3(x, y, originalPos.z);

            elapsed += Time.deltaTime;

            yield return null;
        }

        transform.localPosition = originalPos;
    }
}
