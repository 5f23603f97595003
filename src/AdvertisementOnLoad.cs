using UnityEngine;
using UnityEngine.Advertisements;

public class AdvertisementOnLoad : MonoBehaviour
{
    public GameObject over;
    // Start is called before the first frame update
    void Start()
    {
        // The over object starts hidden; it must be assigned or Start throws.
        over.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("aa");
    }
}
