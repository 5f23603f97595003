/*
 * Drives the player's blade: while the left mouse button is held, it moves its Rigidbody2D to the
 * cursor, draws a trail, and enables its trigger collider only on fast swipes. Trigger hits add
 * score through gamemanagerScript.Instance, play a cut sound and feed a short combo window, while
 * dynamite ends the round. A press must come before a release, because StartCutting creates the
 * trail that StopCutting detaches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
public class BladeScript : MonoBehaviour
{
    /// Variables
    public GameObject bladeTrailPrefab; // Katana efekti verilerini aliyor.
    GameObject currentBladeTrail; // Katana efekti degiskeni.
    Vector2 previousPos; // Katana onceki pozisyonu alma.
    bool isCutting = false; // Katana efektinin ozellikleri.
    Rigidbody2D rb;
    Camera cam;
    CircleCollider2D circleCollider; // Katana capi.
    /// <summary>
    /// Compared in UpdateCut with the cursor speed in world units per second; with the default,
    /// moving 0.1 units in a 0.02 s frame gives 5 units/s and enables cutting.
    /// </summary>
    public float minCuttingVelocity = 3.6f; // Katana kesme hizi (çarpma hizi), birim/saniye.
    public int score; // Skor degiskeni.
    public static bool isBonus; // Bomba degiskeni.
    public int comboScore = 0; // Combo icin skor degiskeni.

    /// Animations
    public GameObject Combo3;
    public GameObject Combo4;
    public GameObject Combo5;
    public GameObject Combo6;

    /// Katana Sesleri
    private AudioSource Whoosh;
    public AudioClip whooshEffect;

    // Reklam
    int increase;
    void Start()
    {
        cam = Camera.main;
        rb = GetComponent<Rigidbody2D>();
        circleCollider = GetComponent<CircleCollider2D>(); // Katana capi.

        isBonus = false; // Bomba default olarak false.

        /// Combo animation'naun default as false.
        Combo3.SetActive(false);
        Combo4.SetActive(false);
        Combo5.SetActive(false);
        Combo6.SetActive(false);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            StartCutting();
        }
        else if (Input.GetMouseButtonUp(0))
        {
            StopCutting();
        }

        if (isCutting)
        {
            UpdateCut();
        }
    }

    /// Katana hareket fonksiyonu.
    private void UpdateCut()
    {
        Vector2 newPosition = cam.ScreenToWorldPoint(Input.mousePosition);
        // The rigidbody follows the cursor even while the collider is off, so slow drags move the
        // blade without cutting.
        rb.position = newPosition;

        /// Kesme kontrol fonksiyonu.
        float velocity = (newPosition - previousPos).magnitude / Time.deltaTime;

        if (velocity > minCuttingVelocity)
        {
            circleCollider.enabled = true;
        }
        else
        {
            circleCollider.enabled = false;
        }

        previousPos = newPosition;
    }

    /// Kesme baslangic fonksiyonu.
    private void StartCutting()
    {
        isCutting = true;
        currentBladeTrail = Instantiate(bladeTrailPrefab, transform);
        // Seeding previousPos at the press point keeps the first UpdateCut from measuring speed
        // against the position where an earlier swipe ended.
        previousPos = cam.ScreenToWorldPoint(Input.mousePosition);
        circleCollider.enabled = false;
    }

    /// Kesme bitis fonksiyonu.
    private void StopCutting()
    {
        isCutting = false;
        // Detaching leaves the trail where it was drawn, so it fades over two seconds instead of
        // following the blade.
        currentBladeTrail.transform.SetParent(null);
        Destroy(currentBladeTrail, 2f);
        circleCollider.enabled = false;
    }

    /// Etin kesilmesi, bombaya değmesi.
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "et")
        {
            gamemanagerScript.Instance.ScoreArtis(1);
            StartCoroutine(Combo());
            /// Katana Sesi calma.
            Whoosh = GetComponent<AudioSource>();
            Whoosh.PlayOneShot(whooshEffect);
        }

        // Bonus cuts score one point and raise isBonus but do not add to comboScore.
        if (coll.gameObject.tag == "bonus")
        {
            isBonus = true;
            gamemanagerScript.Instance.ScoreArtis(1);
            /// Katana Sesi calma.
            Whoosh = GetComponent<AudioSource>();
            Whoosh.PlayOneShot(whooshEffect);
        }

        if (coll.gameObject.tag == "dynamite")
        {
            // The "artis" counter is kept in PlayerPrefs, so it survives between sessions; it is
            // reset once it reaches 2, which queues an ad on every second increment.
            increase = PlayerPrefs.GetInt("artis") + 1;
            PlayerPrefs.SetInt("artis", increase);
            if(PlayerPrefs.GetInt("artis") == 2)
            {
                StartCoroutine(AdsTwo());
                PlayerPrefs.SetInt("artis", 0);
            }
            Debug.Log(PlayerPrefs.GetInt("artis"));
            StartCoroutine(CancelAllSpawners());
        }
    }

    IEnumerator AdsTwo()
    {
        // A realtime wait, so the ad still appears after CancelAllSpawners sets Time.timeScale to
        // 0.
        yield return new WaitForSecondsRealtime(1f);
        Advertisement.Show();
    }

    /// Dynamite carpinca geri don fonksiyonu.
    IEnumerator CancelAllSpawners()
    {
        gamemanagerScript.Instance.CancelAllSpawners();
        // A scaled wait gives 1.5 s of game time before the game freezes and the game-over menu
        // opens.
        yield return new WaitForSeconds(1.5f);
        Time.timeScale = 0f;
        gamemanagerScript.Instance.GOMenu.SetActive(true);
    }

    /// Combo mantigi.
    IEnumerator Combo()
    {
        comboScore++;
        // Each cut starts its own Combo, so cuts landing within 0.1 s of the first one raise
        // comboScore before that coroutine wakes. For example, after three quick cuts the first
        // coroutine reads 3, awards 10 points, shows Combo3 and clears the count.
        yield return new WaitForSeconds(.1f);

        // The body runs once; counts below 3 or above 6 award nothing and only clear comboScore.
        for (int i = 0; i < 1; i++)
        {
            if (comboScore == 3)
            {
                StartCoroutine(Combo3Anim());
                Debug.Log("3combo");
                gamemanagerScript.Instance.ScoreArtis(10);
            }

            if (comboScore == 4)
            {
                StartCoroutine(Combo4Anim());
                Debug.Log("4combo");
                gamemanagerScript.Instance.ScoreArtis(20);
            }

            if (comboScore == 5)
            {
                StartCoroutine(Combo5Anim());
                Debug.Log("5combo");
                gamemanagerScript.Instance.ScoreArtis(30);
            }

            if (comboScore == 6)
            {
                StartCoroutine(Combo6Anim());
                Debug.Log("6combo");
                gamemanagerScript.Instance.ScoreArtis(50);
            }

            comboScore = 0;
            yield break;
        }
    }

    /// Combo animation'larin sureleri.
    IEnumerator Combo3Anim()
    {
        Combo3.SetActive(true);
        yield return new WaitForSeconds(1f);
        Combo3.SetActive(false);
    }

    IEnumerator Combo4Anim()
    {
        Combo4.SetActive(true);
        yield return new WaitForSeconds(1f);
        Combo4.SetActive(false);
    }

    IEnumerator Combo5Anim()
    {
        Combo5.SetActive(true);
        yield return new WaitForSeconds(1f);
        Combo5.SetActive(false);
    }

    IEnumerator Combo6Anim()
    {
        Combo6.SetActive(true);
        yield return new WaitForSeconds(1f);
        Combo6.SetActive(false);
    }
}
