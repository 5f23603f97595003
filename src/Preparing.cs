/*
 * Runs a two-page how-to-play screen: Start shows only the first panel, the first skip swaps to
 * the second, and the second skip loads build scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Preparing : MonoBehaviour
{
    public GameObject FirstPanel;
    public GameObject SecondPanel;

    void Start()
    {
        FirstPanel.SetActive(true);
        SecondPanel.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void HowToPlayFirstSkip()
    {
        FirstPanel.SetActive(false);
        SecondPanel.SetActive(true);
    }

    public void HowToPlaySecondSkip()
    {
        SceneManager.LoadScene(2);
    }
}
