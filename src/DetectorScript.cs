using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
public class DetectorScript : MonoBehaviour
{
    int increase;
    void OnTriggerEnter2D(Collider2D coll)
    {
        /// Methotlar, eger triggera bir sey girerse ona gore calisir.
        if(coll.gameObject.tag == "et") /// Etin ici bos triggera gelirse cikartilacak hakki.
        {
            // Each meat or bonus reaching this trigger costs one life.
            gamemanagerScript.life--;
        }

        if(coll.gameObject.tag == "bonus") /// Bombali et ici bos triggera gelirse cikartilacak hakki.
        {
            gamemanagerScript.life--;
        }
        
        // Checked for exactly zero, so further losses below zero do not advance the shared ad
        // counter.
        if(gamemanagerScript.life == 0)
        {
            increase = PlayerPrefs.GetInt("artis") + 1;
            PlayerPrefs.SetInt("artis", increase);
            if (PlayerPrefs.GetInt("artis") == 2)
            {
                StartCoroutine(Ads());
                PlayerPrefs.SetInt("artis", 0);
            }
            Debug.Log(PlayerPrefs.GetInt("artis"));
        }
    }

    IEnumerator Ads()
    {
        // Real time, so the wait continues while the game is paused.
        yield return new WaitForSecondsRealtime(8f);
        Advertisement.Show();
    }
}
