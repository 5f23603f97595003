/*
 * Shows a coloured praise word and plays a sound when the shared game manager's score changes to
 * one of the listed values, and turns the animator's isMessage flag on for one second. Update
 * reads the score every frame but acts only when it differs from lastScore. Each matching block
 * sets the text and colour on this object's Text, plays MessageEffect and starts MessageAnimation.
 * Start has to have found the Animator and Text on this same object before the first message.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MessageAnimScript : MonoBehaviour
{

    private Animator anim;
    private Text Message;
    private int lastScore; // The score the last check saw.
    public AudioSource MessageEffect;
    void Start()
    {
        anim = GetComponent<Animator>();
        Message = GetComponent<Text>();


    }

    /// <summary>
    /// This polls every frame, but a block runs once when the score reaches one of its values.
    /// </summary>
    void Update()
    {
        // lastScore begins at 0, so a score of 0 at startup already counts as seen and nothing
        // fires.
        if (gamemanagerScript.Instance.score == lastScore)
        {
            return;
        }
        // This is stored before any block is checked, so a later frame with the same score returns
        // early even if no block matched.
        lastScore = gamemanagerScript.Instance.score;
        // The blocks are separate ifs, so a score listed in two of them runs both. At 400,
        // Fantastic and then Wonderful match: two coroutines start, the effect plays twice, and
        // Wonderful in blue is what remains shown.
        if (gamemanagerScript.Instance.score == 100 || gamemanagerScript.Instance.score == 650 || gamemanagerScript.Instance.score == 850 || gamemanagerScript.Instance.score == 1150)
        {
            StartCoroutine(MessageAnimation());
            Message.text = "Fabulous";
            Message.color = Color.red;
            MessageEffect.Play();
        }
        if (gamemanagerScript.Instance.score == 150 || gamemanagerScript.Instance.score == 450 || gamemanagerScript.Instance.score == 800 || gamemanagerScript.Instance.score == 1250)
        {
            StartCoroutine(MessageAnimation());
            Message.text = "Perfect";
            Message.color = Color.green;
            MessageEffect.Play();
        }
        if (gamemanagerScript.Instance.score == 200 || gamemanagerScript.Instance.score == 550 || gamemanagerScript.Instance.score == 750 || gamemanagerScript.Instance.score == 600)
        {
            StartCoroutine(MessageAnimation());
            Message.text = "Great";
            Message.color = Color.blue;
            MessageEffect.Play();
        }
        if (gamemanagerScript.Instance.score == 250 || gamemanagerScript.Instance.score == 700 || gamemanagerScript.Instance.score == 950 || gamemanagerScript.Instance.score == 1200)
        {
            StartCoroutine(MessageAnimation());
            Message.text = "Excellent";
            Message.color = Color.yellow;
            MessageEffect.Play();
        }
        if (gamemanagerScript.Instance.score == 300 || gamemanagerScript.Instance.score == 400 || gamemanagerScript.Instance.score == 1000 || gamemanagerScript.Instance.score == 1300)
        {
            StartCoroutine(MessageAnimation());
            Message.text = "Fantastic";
            Message.color = Color.gray;
            MessageEffect.Play();
        }
        if (gamemanagerScript.Instance.score == 350 || gamemanagerScript.Instance.score == 500 || gamemanagerScript.Instance.score == 900 || gamemanagerScript.Instance.score == 1050)
        {
            StartCoroutine(MessageAnimation());
            Message.text = "Magnificent";
            Message.color = Color.cyan;
            MessageEffect.Play();
        }
        if (gamemanagerScript.Instance.score == 400 || gamemanagerScript.Instance.score == 800 || gamemanagerScript.Instance.score == 950 || gamemanagerScript.Instance.score == 1100)
        {
            StartCoroutine(MessageAnimation());
            Message.text = "Wonderful";
            Message.color = Color.blue;
            MessageEffect.Play();
        }
    }



    void DisableMessageAnimator()
    {
        anim.SetBool("isMessage", false);
    }

    void EnableMessageAnimator()
    {
        anim.SetBool("isMessage", true);
    }


    /// <summary>
    /// Sets the flag true, waits one second of scaled time, then sets it false. With overlapping
    /// runs, the first one to finish clears the flag for all of them.
    /// </summary>
    public IEnumerator MessageAnimation()
    {
        EnableMessageAnimator();
        yield return new WaitForSeconds(1f);
        DisableMessageAnimator();



    }

}
