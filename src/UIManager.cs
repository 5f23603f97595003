/*
 * Drives a start screen: it starts background music, restores the mute toggle from the saved
 * "Sound" pref, and shows the saved "Score" value every frame. The play button loads scene 1, and
 * Escape quits. The animator methods open and close panels. Opening a panel hides the menu objects
 * half a second later through a coroutine. Closing the settings panel restarts the music and shows
 * the menu objects again after the same delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour
{
    public GameObject tava;
    public GameObject duman;
    public GameObject gaz;
    public GameObject ocak;
    public GameObject playbtn;

    public GameObject settingsbtn;

    public AudioSource bgSounds;
    public GameObject soundsOn;
    public GameObject soundsOff;

    public Text HighScoreOpening;

    private void Start()
    {
        bgSounds.Play();

        // Time.timeScale persists across scene loads, so it is reset to normal speed here.
        Time.timeScale = 1f;

        // Sound 0, which is also the result when the key was never saved, means unmuted, and 1
        // means muted. Any other value leaves the icons as set in the scene.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            soundsOff.SetActive(false);
            soundsOn.SetActive(true);
            bgSounds.mute = false;
        }

        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            soundsOff.SetActive(true);
            soundsOn.SetActive(false);
            bgSounds.mute = true;
        }
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        // The saved score is read every frame, so the label follows any change to it.
        HighScoreOpening.text = PlayerPrefs.GetInt("Score").ToString();
    }

    /// <summary>
    /// This mutes the music, shows the off icon and saves Sound as 1, which Start reads back on the
    /// next load.
    /// </summary>
    public void SoundOn()
    {
        soundsOn.SetActive(false);
        soundsOff.SetActive(true);
        bgSounds.mute = true;
        PlayerPrefs.SetInt("Sound", 1);
    }

    /// <summary>
    /// This unmutes the music and saves Sound as 0.
    /// </summary>
    public void SoundOff()
    {
        soundsOn.SetActive(true);
        soundsOff.SetActive(false);
        bgSounds.mute = false;
        PlayerPrefs.SetInt("Sound", 0);
    }

    /// <summary>
    /// This closes the settings panel, and ButtonsActive brings the menu objects back after 0.5 s.
    /// </summary>
    public void DisaleBoolAnimator(Animator anim)
    {
        anim.SetBool("isDisplayed", false);
        StartCoroutine(ButtonsActive());
    }

    public void EnableBoolAnimator(Animator anim)
    {
        anim.SetBool("isDisplayed", true);
        StartCoroutine(ButtonsNotActive());
    }

    /// <summary>
    /// This hides the info panel without reactivating the menu objects.
    /// </summary>
    public void DisaleInfoBoolAnimator(Animator anim)
    {
        anim.SetBool("isInfoDisplay", false);      
    }

    public void EnableInfoBoolAnimator(Animator anim)
    {
        anim.SetBool("isInfoDisplay", true);
        StartCoroutine(InfoButtonsNotActive());
    }

    public void PlayButton()
    {
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// It stops the music, waits 0.5 s, then plays it again from the start and reactivates every
    /// menu object.
    /// </summary>
    IEnumerator ButtonsActive()
    {
        bgSounds.Stop();

        yield return new WaitForSeconds(.5f);

        bgSounds.Play();

        tava.SetActive(true);
        duman.SetActive(true);
        gaz.SetActive(true);
        ocak.SetActive(true);
        playbtn.SetActive(true);
        settingsbtn.SetActive(true);
    }
    /// <summary>
    /// The menu objects are hidden 0.5 s after the info panel opens.
    /// </summary>
    IEnumerator InfoButtonsNotActive()
    {

        yield return new WaitForSeconds(.5f);

        tava.SetActive(false);
        duman.SetActive(false);
        gaz.SetActive(false);
        ocak.SetActive(false);
        playbtn.SetActive(false);
        settingsbtn.SetActive(false);
    }

    /// <summary>
    /// The menu objects are hidden 0.5 s after the settings panel opens.
    /// </summary>
    IEnumerator ButtonsNotActive()
    {
        yield return new WaitForSeconds(.5f);

        tava.SetActive(false);
        duman.SetActive(false);
        gaz.SetActive(false);
        ocak.SetActive(false);
        playbtn.SetActive(false);
        settingsbtn.SetActive(false);

    }
}
