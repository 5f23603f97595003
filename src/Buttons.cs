/*
 * Runs a two-step how-to-play screen: the first button swaps the first panel for the second, and
 * the second button loads the scene at build index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Buttons : MonoBehaviour
{
    public GameObject firstPanel;
    public GameObject secondPanel;

    void Start()
    {
        firstPanel.SetActive(true);
        secondPanel.SetActive(false);
    }

    void Update()
    {
        
    }

    public void howToPlayFirst()
    {
        firstPanel.SetActive(false);
        secondPanel.SetActive(true);
    }

    public void howToPlaySecond()
    {
        SceneManager.LoadScene(2);
    }

}
