/*
 * Runs one play session: it keeps the score and a saved best score, tracks lives, switches 34
 * spawner objects on and off, handles pause and scene changes, and plays a timed end sequence.
 * Start turns on the first spawner group, cancels the rest, resets lives to 3 and schedules
 * RandomSpawner every 10 seconds. RandomSpawner then picks a group from the score and a random
 * roll. Update reads the static life counter every frame and shows one marker per lost life. At
 * zero it sets isGameover, which makes Update and RandomSpawner cancel every spawner, and it
 * starts the tuz coroutine once. Callers reach the manager through the static Instance set in
 * Awake and add points through ScoreArtis, which also writes the best score to PlayerPrefs under
 * the key "Score".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every spawner field must hold an object that carries the matching SpawnerN component: spawn10
/// has Spawner1, spawn11 has Spawner2, and so on through spawn104 with Spawner34. Each switch looks
/// the component up with GetComponent and calls MeatStart or CancelSpawn on the result, which
/// throws a NullReferenceException if the component is absent.
/// </summary>
public class gamemanagerScript : MonoBehaviour
{
    

    /// <summary>
    /// pausedCanvas and pauseBtn are always toggled as a pair: Start and Continue show the button
    /// and hide the canvas, and Pause does the opposite.
    /// </summary>
    public GameObject pausedCanvas;
    public GameObject pauseBtn;
    /// <summary>
    /// GOMenu stays hidden until the last step of tuz, about 8 seconds of scaled time after lives
    /// reach zero; GOScore is rewritten from score every frame in Update, so it keeps up with any
    /// points added after game over.
    /// </summary>
    public GameObject GOMenu;
    public Text GOScore;

    /// <summary>
    /// score is the running total that ScoreArtis adds to and RandomSpawner compares against 9;
    /// highscore is assigned only when ScoreArtis sets a new record, while highscoreText is read
    /// from PlayerPrefs each frame instead of from this field.
    /// </summary>
    public int score;
    public int highscore;
    public Text scoreText;
    public Text highscoreText;


    /// <summary>
    /// The 34 spawn fields form ten groups, named by group then index: spawn10–11, spawn20–22,
    /// spawn30–32, spawn40–43, spawn50–54, spawn60–61, spawn70–74, spawn80–81, spawn90–92 and
    /// spawn100–104, holding 2, 3, 3, 4, 5, 2, 5, 2, 3 and 5 objects. Each switch in this class
    /// treats a group as a unit, except that group ten is split between two rolls in RandomSpawner.
    /// </summary>
    public GameObject spawn10;
    public GameObject spawn11;

    public GameObject spawn20;
    public GameObject spawn21;
    public GameObject spawn22;

    public GameObject spawn30;
    public GameObject spawn31;
    public GameObject spawn32;

    public GameObject spawn40;
    public GameObject spawn41;
    public GameObject spawn42;
    public GameObject spawn43;

    public GameObject spawn50;
    public GameObject spawn51;
    public GameObject spawn52;
    public GameObject spawn53;
    public GameObject spawn54;

    public GameObject spawn60;
    public GameObject spawn61;

    public GameObject spawn70;
    public GameObject spawn71;
    public GameObject spawn72;
    public GameObject spawn73;
    public GameObject spawn74;

    public GameObject spawn80;
    public GameObject spawn81;

    public GameObject spawn90;
    public GameObject spawn91;
    public GameObject spawn92;

    /// <summary>
    /// The five group-ten fields are the only group not switched together: roll 9 in RandomSpawner
    /// starts spawn100 to spawn103 and cancels spawn104, and roll 10 starts spawn104 alone.
    /// </summary>
    public GameObject spawn100;
    public GameObject spawn101;
    public GameObject spawn102;
    public GameObject spawn103;
    public GameObject spawn104;

    /// <summary>
    /// The three life markers count lives lost, not lives left: at 3 lives none is active, at 2
    /// life1 is on, at 1 life1 and life2 are on, and at 0 all three are on.
    /// </summary>
    public GameObject life1;
    public GameObject life2;
    public GameObject life3;
    /// <summary>
    /// life is static, so it survives scene loads and is shared with any code that writes
    /// gamemanagerScript.life; Start resets it to 3 for each session, and Update clamps anything
    /// above 3 back to 3 before reading it.
    /// </summary>
    public static int life;

    /// <summary>
    /// isGameover is both the end flag and the guard that lets Update start tuz only once per drop
    /// to zero; Update clears it again whenever life is 1, 2 or 3.
    /// </summary>
    public bool isGameover;

    /// <summary>
    /// salt, saltLight, saltObj and TapSalt are shown together, and gameLight is hidden, only
    /// during the five-second middle phase of tuz; Start and the end of that phase restore the
    /// opposite state.
    /// </summary>
    public GameObject salt;
    public GameObject saltLight;
    public GameObject gameLight;
    public GameObject saltObj;
    public GameObject TapSalt;
    /// <summary>
    /// saltCylinder is passed to a delayed Destroy at the end of the salt phase, so it is removed
    /// before GOMenu appears.
    /// </summary>
    public GameObject saltCylinder;

    /// <summary>
    /// cameraShake supplies the Shaking coroutine that Tapit starts with fixed arguments 0.2f and
    /// 0.5f.
    /// </summary>
    public shake cameraShake;

    /// <summary>
    /// RandomInt holds the last roll from RandomSpawner, 0 to 10. It is only written while score is
    /// above 9, so it keeps its previous value during the low-score and game-over branches.
    /// </summary>
    public int RandomInt;

    /// <summary>
    /// Instance points at the most recently awakened manager; a scene reload creates a new one that
    /// replaces it in its own Awake.
    /// </summary>
    public static gamemanagerScript Instance { get; set; }

    /// <summary>
    /// saltEffect is played once per Tapit call; BladeEnable is switched on in Start and switched
    /// off on every frame while life is 0.
    /// </summary>
    public AudioSource saltEffect;
    public GameObject BladeEnable;

    /// <summary>
    /// Unity runs Awake on scene objects before any Start, so Instance is already set when other
    /// objects' Start methods or the first Update use it.
    /// </summary>
    private void Awake()
    {
        Instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        // Start resets the whole session, so a reload through Restart begins from the same state:
        // pause UI in its running state, the blade object on, only group one spawning, all markers
        // off, life back to 3 and the salt scene hidden.
        pausedCanvas.SetActive(false);
        pauseBtn.SetActive(true);
        BladeEnable.SetActive(true);


        // Group one gets MeatStart and every other group gets CancelSpawn. RandomSpawner repeats
        // the same pattern every 10 seconds while score is 9 or less, so the opening layout and
        // the low-score layout match.
        spawn10.GetComponent<Spawner1>().MeatStart();
        spawn11.GetComponent<Spawner2>().MeatStart();

        spawn20.GetComponent<Spawner3>().CancelSpawn();
        spawn21.GetComponent<Spawner4>().CancelSpawn();
        spawn22.GetComponent<Spawner5>().CancelSpawn();

        spawn30.GetComponent<Spawner6>().CancelSpawn();
        spawn31.GetComponent<Spawner7>().CancelSpawn();
        spawn32.GetComponent<Spawner8>().CancelSpawn();

        spawn40.GetComponent<Spawner9>().CancelSpawn();
        spawn41.GetComponent<Spawner10>().CancelSpawn();
        spawn42.GetComponent<Spawner11>().CancelSpawn();
        spawn43.GetComponent<Spawner12>().CancelSpawn();

        spawn50.GetComponent<Spawner13>().CancelSpawn();
        spawn51.GetComponent<Spawner14>().CancelSpawn();
        spawn52.GetComponent<Spawner15>().CancelSpawn();
        spawn53.GetComponent<Spawner16>().CancelSpawn();
        spawn54.GetComponent<Spawner17>().CancelSpawn();

        spawn60.GetComponent<Spawner18>().CancelSpawn();
        spawn61.GetComponent<Spawner19>().CancelSpawn();

        spawn70.GetComponent<Spawner20>().CancelSpawn();
        spawn71.GetComponent<Spawner21>().CancelSpawn();
        spawn72.GetComponent<Spawner22>().CancelSpawn();
        spawn73.GetComponent<Spawner23>().CancelSpawn();
        spawn74.GetComponent<Spawner24>().CancelSpawn();

        spawn80.GetComponent<Spawner25>().CancelSpawn();
        spawn81.GetComponent<Spawner26>().CancelSpawn();

        spawn90.GetComponent<Spawner27>().CancelSpawn();
        spawn91.GetComponent<Spawner28>().CancelSpawn();
        spawn92.GetComponent<Spawner29>().CancelSpawn();

        spawn100.GetComponent<Spawner30>().CancelSpawn();
        spawn101.GetComponent<Spawner31>().CancelSpawn();
        spawn102.GetComponent<Spawner32>().CancelSpawn();
        spawn103.GetComponent<Spawner33>().CancelSpawn();
        spawn104.GetComponent<Spawner34>().CancelSpawn();

        // The first RandomSpawner call comes 10 seconds after Start and then one every 10 seconds
        // after that. The method is found by its name as a string, so renaming RandomSpawner
        // without changing this string stops the rotation.
        InvokeRepeating("RandomSpawner", 10, 10);


        // All three markers start hidden, matching the case for 3 lives that Update applies on the
        // first frame.
        life1.SetActive(false);
        life2.SetActive(false);
        life3.SetActive(false);
        // life must be reset here because it is static; without this it would keep 0 from the
        // previous session after Restart and put Update straight back into the game-over branch.
        life = 3;

        // The end-screen objects are put in their play state here; tuz is the only other code in
        // this class that changes them.
        GOMenu.SetActive(false);
        salt.SetActive(false);
        saltLight.SetActive(false);
        gameLight.SetActive(true);
        saltObj.SetActive(false);
        TapSalt.SetActive(false);

        // isGameover is cleared here, and Update also clears it on its first frame because life is
        // 3.
        isGameover = false;

    }

    /// <summary>
    /// tuz runs the end sequence in timed steps of scaled time, so a Pause that sets timeScale to 0
    /// freezes it. It waits 1.5 s, runs a 5 s salt phase, then hides the salt objects and schedules
    /// saltCylinder for destruction in 1 s. After another 1.5 s it shows GOMenu, about 8 s after
    /// the call.
    /// </summary>
    IEnumerator tuz() //GAMEOVER MENU
    {

        yield return new WaitForSeconds(1.5f);

        // The salt phase swaps the game light for the salt light and shows the tap prompt;
        // ScoreArtis does not check isGameover, so points still count during this phase.
        salt.SetActive(true);
        saltLight.SetActive(true);
        gameLight.SetActive(false);
        saltObj.SetActive(true);
        TapSalt.SetActive(true);

        yield return new WaitForSeconds(5f);

        salt.SetActive(false);
        saltLight.SetActive(false);
        gameLight.SetActive(true);
        saltObj.SetActive(false);
        TapSalt.SetActive(false);
        // Destroy with a delay returns at once, and the object is removed about a second later,
        // before the following 1.5 s wait ends.
        Destroy(saltCylinder.gameObject, 1);
        yield return new WaitForSeconds(1.5f);
        GOMenu.gameObject.SetActive(true);
    }

    /// <summary>
    /// ScoreArtis adds scoreA to score, shows the new total and compares it with the stored record
    /// on each call. PlayerPrefs.GetInt returns 0 when the key is missing, so on a first run any
    /// positive score is saved. Example: with a stored 12 and a score of 12, ScoreArtis(1) gives 13
    /// &gt; 12, so highscore and the key both become 13. A total that only equals the record is not
    /// written, and a negative scoreA lowers score without writing.
    /// </summary>
    public void ScoreArtis(int scoreA)
    {
        score += scoreA;
        scoreText.text = score.ToString();
        if (score > PlayerPrefs.GetInt("Score"))
        {
            highscore = score;
            PlayerPrefs.SetInt("Score", highscore);
        }
    }


    // Update is called once per frame
    void Update()
    {
        // Escape quits the application from any state, including pause and game over;
        // Application.Quit has no effect inside the editor.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        // Both texts are refreshed every frame rather than when values change, so highscoreText
        // always shows the stored record and GOScore the live score.
        highscoreText.text = PlayerPrefs.GetInt("Score").ToString();
        GOScore.text = score.ToString();

        // While isGameover is set, every frame calls CancelSpawn on all 34 spawners, the same list
        // as CancelAllSpawners. This runs before the life switch, so the first cancel happens on
        // the frame after life first reaches 0.
        if (isGameover == true)
        {
            spawn10.GetComponent<Spawner1>().CancelSpawn();
            spawn11.GetComponent<Spawner2>().CancelSpawn();

            spawn20.GetComponent<Spawner3>().CancelSpawn();
            spawn21.GetComponent<Spawner4>().CancelSpawn();
            spawn22.GetComponent<Spawner5>().CancelSpawn();

            spawn30.GetComponent<Spawner6>().CancelSpawn();
            spawn31.GetComponent<Spawner7>().CancelSpawn();
            spawn32.GetComponent<Spawner8>().CancelSpawn();

            spawn40.GetComponent<Spawner9>().CancelSpawn();
            spawn41.GetComponent<Spawner10>().CancelSpawn();
            spawn42.GetComponent<Spawner11>().CancelSpawn();
            spawn43.GetComponent<Spawner12>().CancelSpawn();

            spawn50.GetComponent<Spawner13>().CancelSpawn();
            spawn51.GetComponent<Spawner14>().CancelSpawn();
            spawn52.GetComponent<Spawner15>().CancelSpawn();
            spawn53.GetComponent<Spawner16>().CancelSpawn();
            spawn54.GetComponent<Spawner17>().CancelSpawn();

            spawn60.GetComponent<Spawner18>().CancelSpawn();
            spawn61.GetComponent<Spawner19>().CancelSpawn();

            spawn70.GetComponent<Spawner20>().CancelSpawn();
            spawn71.GetComponent<Spawner21>().CancelSpawn();
            spawn72.GetComponent<Spawner22>().CancelSpawn();
            spawn73.GetComponent<Spawner23>().CancelSpawn();
            spawn74.GetComponent<Spawner24>().CancelSpawn();

            spawn80.GetComponent<Spawner25>().CancelSpawn();
            spawn81.GetComponent<Spawner26>().CancelSpawn();

            spawn90.GetComponent<Spawner27>().CancelSpawn();
            spawn91.GetComponent<Spawner28>().CancelSpawn();
            spawn92.GetComponent<Spawner29>().CancelSpawn();

            spawn100.GetComponent<Spawner30>().CancelSpawn();
            spawn101.GetComponent<Spawner31>().CancelSpawn();
            spawn102.GetComponent<Spawner32>().CancelSpawn();
            spawn103.GetComponent<Spawner33>().CancelSpawn();
            spawn104.GetComponent<Spawner34>().CancelSpawn();


        }

        // The clamp runs before the switch, so a life above 3 is treated as 3. Values below 0 are
        // not clamped and match no case, so the markers, isGameover and BladeEnable stay as the
        // last matched case left them.
        if(life > 3)
        {
            life = 3;
        }


        // The switch runs every frame, so the markers and isGameover always follow the current
        // life rather than changes to it. A life restored from 0 to 1 clears isGameover, which
        // lets tuz start again on the next drop to 0.
        switch (life)
        {
            // Cases 3, 2 and 1 each set all three markers explicitly, so a life going up redraws
            // as correctly as one going down.
            case 3:
                life1.gameObject.SetActive(false);
                life2.gameObject.SetActive(false);
                life3.gameObject.SetActive(false);
                isGameover = false;
                break;
            case 2:
                life1.gameObject.SetActive(true);
                life2.gameObject.SetActive(false);
                life3.gameObject.SetActive(false);
                isGameover = false;
                break;
            case 1:
                life1.gameObject.SetActive(true);
                life2.gameObject.SetActive(true);
                life3.gameObject.SetActive(false);
                isGameover = false;
                break;
            case 0:
                life1.gameObject.SetActive(true);
                life2.gameObject.SetActive(true);
                life3.gameObject.SetActive(true);
                // Testing isGameover before setting it is what limits tuz to one start per drop to
                // 0: the first frame at 0 sees false and starts it, and every later frame sees
                // true.
                if (isGameover == false)
                {
                    // The coroutine belongs to this MonoBehaviour, so it stops if the manager
                    // object is destroyed or deactivated, which includes a scene load before it
                    // finishes.
                    StartCoroutine(tuz());
                }
                isGameover = true;
                // BladeEnable is switched off on every frame at 0 lives; in this class only Start
                // switches it back on.
                BladeEnable.SetActive(false);
                break;
        }
    }


    /// <summary>
    /// RandomSpawner is the 10-second rotation scheduled in Start. Once the game is over it only
    /// cancels all spawners, and with a score of 9 or less it keeps group one running. From a score
    /// of 10 upward it rolls 0 to 10 and gives each value one layout, calling MeatStart on the
    /// chosen spawners and CancelSpawn on every other one.
    /// </summary>
    void RandomSpawner()
    {
        if (isGameover != true)
        {
            // score > 9 means the rotation begins at 10 points. The check happens only on the
            // 10-second ticks, so reaching 10 points changes nothing until the next tick.
            if (score > 9)
            {
                // Random.Range with int arguments excludes the upper bound, so the roll is 0 to
                // 10, eleven equally likely values. Values 0 to 8 pick groups one to nine, and 9
                // and 10 share group ten. The same value can come up on consecutive ticks, which
                // calls MeatStart again on a group already chosen.
                RandomInt = Random.Range(0, 11);
                // The roll is written to the Unity console on every tick above 9 points.
                Debug.Log(RandomInt);
                // Roll 0 restores the opening layout: group one (spawn10 and spawn11) on, and the
                // other 32 spawners cancelled.
                if (RandomInt == 0)
                {
                    spawn10.GetComponent<Spawner1>().MeatStart();
                    spawn11.GetComponent<Spawner2>().MeatStart();

                    spawn20.GetComponent<Spawner3>().CancelSpawn();
                    spawn21.GetComponent<Spawner4>().CancelSpawn();
                    spawn22.GetComponent<Spawner5>().CancelSpawn();

                    spawn30.GetComponent<Spawner6>().CancelSpawn();
                    spawn31.GetComponent<Spawner7>().CancelSpawn();
                    spawn32.GetComponent<Spawner8>().CancelSpawn();

                    spawn40.GetComponent<Spawner9>().CancelSpawn();
                    spawn41.GetComponent<Spawner10>().CancelSpawn();
                    spawn42.GetComponent<Spawner11>().CancelSpawn();
                    spawn43.GetComponent<Spawner12>().CancelSpawn();

                    spawn50.GetComponent<Spawner13>().CancelSpawn();
                    spawn51.GetComponent<Spawner14>().CancelSpawn();
                    spawn52.GetComponent<Spawner15>().CancelSpawn();
                    spawn53.GetComponent<Spawner16>().CancelSpawn();
                    spawn54.GetComponent<Spawner17>().CancelSpawn();

                    spawn60.GetComponent<Spawner18>().CancelSpawn();
                    spawn61.GetComponent<Spawner19>().CancelSpawn();

                    spawn70.GetComponent<Spawner20>().CancelSpawn();
                    spawn71.GetComponent<Spawner21>().CancelSpawn();
                    spawn72.GetComponent<Spawner22>().CancelSpawn();
                    spawn73.GetComponent<Spawner23>().CancelSpawn();
                    spawn74.GetComponent<Spawner24>().CancelSpawn();

                    spawn80.GetComponent<Spawner25>().CancelSpawn();
                    spawn81.GetComponent<Spawner26>().CancelSpawn();

                    spawn90.GetComponent<Spawner27>().CancelSpawn();
                    spawn91.GetComponent<Spawner28>().CancelSpawn();
                    spawn92.GetComponent<Spawner29>().CancelSpawn();


                    spawn100.GetComponent<Spawner30>().CancelSpawn();
                    spawn101.GetComponent<Spawner31>().CancelSpawn();
                    spawn102.GetComponent<Spawner32>().CancelSpawn();
                    spawn103.GetComponent<Spawner33>().CancelSpawn();
                    spawn104.GetComponent<Spawner34>().CancelSpawn();

                }
                // Roll 1 starts group two, spawn20 to spawn22. The branches are separate if
                // statements, but RandomInt holds one value per tick, so exactly one of them runs.
                // Each branch lists all 34 spawners so that whatever the previous tick started is
                // cancelled.
                if (RandomInt == 1)
                {
                    spawn10.GetComponent<Spawner1>().CancelSpawn();
                    spawn11.GetComponent<Spawner2>().CancelSpawn();

                    spawn20.GetComponent<Spawner3>().MeatStart();
                    spawn21.GetComponent<Spawner4>().MeatStart();
                    spawn22.GetComponent<Spawner5>().MeatStart();

                    spawn30.GetComponent<Spawner6>().CancelSpawn();
                    spawn31.GetComponent<Spawner7>().CancelSpawn();
                    spawn32.GetComponent<Spawner8>().CancelSpawn();

                    spawn40.GetComponent<Spawner9>().CancelSpawn();
                    spawn41.GetComponent<Spawner10>().CancelSpawn();
                    spawn42.GetComponent<Spawner11>().CancelSpawn();
                    spawn43.GetComponent<Spawner12>().CancelSpawn();

                    spawn50.GetComponent<Spawner13>().CancelSpawn();
                    spawn51.GetComponent<Spawner14>().CancelSpawn();
                    spawn52.GetComponent<Spawner15>().CancelSpawn();
                    spawn53.GetComponent<Spawner16>().CancelSpawn();
                    spawn54.GetComponent<Spawner17>().CancelSpawn();

                    spawn60.GetComponent<Spawner18>().CancelSpawn();
                    spawn61.GetComponent<Spawner19>().CancelSpawn();

                    spawn70.GetComponent<Spawner20>().CancelSpawn();
                    spawn71.GetComponent<Spawner21>().CancelSpawn();
                    spawn72.GetComponent<Spawner22>().CancelSpawn();
                    spawn73.GetComponent<Spawner23>().CancelSpawn();
                    spawn74.GetComponent<Spawner24>().CancelSpawn();

                    spawn80.GetComponent<Spawner25>().CancelSpawn();
                    spawn81.GetComponent<Spawner26>().CancelSpawn();

                    spawn90.GetComponent<Spawner27>().CancelSpawn();
                    spawn91.GetComponent<Spawner28>().CancelSpawn();
                    spawn92.GetComponent<Spawner29>().CancelSpawn();


                    spawn100.GetComponent<Spawner30>().CancelSpawn();
                    spawn101.GetComponent<Spawner31>().CancelSpawn();
                    spawn102.GetComponent<Spawner32>().CancelSpawn();
                    spawn103.GetComponent<Spawner33>().CancelSpawn();
                    spawn104.GetComponent<Spawner34>().CancelSpawn();

                }
                // Roll 2 starts group three, spawn30 to spawn32, and cancels all others.
                if (RandomInt == 2)
                {
                    spawn10.GetComponent<Spawner1>().CancelSpawn();
                    spawn11.GetComponent<Spawner2>().CancelSpawn();

                    spawn20.GetComponent<Spawner3>().CancelSpawn();
                    spawn21.GetComponent<Spawner4>().CancelSpawn();
                    spawn22.GetComponent<Spawner5>().CancelSpawn();

                    spawn30.GetComponent<Spawner6>().MeatStart();
                    spawn31.GetComponent<Spawner7>().MeatStart();
                    spawn32.GetComponent<Spawner8>().MeatStart();

                    spawn40.GetComponent<Spawner9>().CancelSpawn();
                    spawn41.GetComponent<Spawner10>().CancelSpawn();
                    spawn42.GetComponent<Spawner11>().CancelSpawn();
                    spawn43.GetComponent<Spawner12>().CancelSpawn();

                    spawn50.GetComponent<Spawner13>().CancelSpawn();
                    spawn51.GetComponent<Spawner14>().CancelSpawn();
                    spawn52.GetComponent<Spawner15>().CancelSpawn();
                    spawn53.GetComponent<Spawner16>().CancelSpawn();
                    spawn54.GetComponent<Spawner17>().CancelSpawn();

                    spawn60.GetComponent<Spawner18>().CancelSpawn();
                    spawn61.GetComponent<Spawner19>().CancelSpawn();

                    spawn70.GetComponent<Spawner20>().CancelSpawn();
                    spawn71.GetComponent<Spawner21>().CancelSpawn();
                    spawn72.GetComponent<Spawner22>().CancelSpawn();
                    spawn73.GetComponent<Spawner23>().CancelSpawn();
                    spawn74.GetComponent<Spawner24>().CancelSpawn();

                    spawn80.GetComponent<Spawner25>().CancelSpawn();
                    spawn81.GetComponent<Spawner26>().CancelSpawn();

                    spawn90.GetComponent<Spawner27>().CancelSpawn();
                    spawn91.GetComponent<Spawner28>().CancelSpawn();
                    spawn92.GetComponent<Spawner29>().CancelSpawn();


                    spawn100.GetComponent<Spawner30>().CancelSpawn();
                    spawn101.GetComponent<Spawner31>().CancelSpawn();
                    spawn102.GetComponent<Spawner32>().CancelSpawn();
                    spawn103.GetComponent<Spawner33>().CancelSpawn();
                    spawn104.GetComponent<Spawner34>().CancelSpawn();
                }
                // Roll 3 starts group four, the four spawners spawn40 to spawn43.
                if (RandomInt == 3)
                {
                    spawn10.GetComponent<Spawner1>().CancelSpawn();
                    spawn11.GetComponent<Spawner2>().CancelSpawn();

                    spawn20.GetComponent<Spawner3>().CancelSpawn();
                    spawn21.GetComponent<Spawner4>().CancelSpawn();
                    spawn22.GetComponent<Spawner5>().CancelSpawn();

                    spawn30.GetComponent<Spawner6>().CancelSpawn();
                    spawn31.GetComponent<Spawner7>().CancelSpawn();
                    spawn32.GetComponent<Spawner8>().CancelSpawn();

                    spawn40.GetComponent<Spawner9>().MeatStart();
                    spawn41.GetComponent<Spawner10>().MeatStart();
                    spawn42.GetComponent<Spawner11>().MeatStart();
                    spawn43.GetComponent<Spawner12>().MeatStart();

                    spawn50.GetComponent<Spawner13>().CancelSpawn();
                    spawn51.GetComponent<Spawner14>().CancelSpawn();
                    spawn52.GetComponent<Spawner15>().CancelSpawn();
                    spawn53.GetComponent<Spawner16>().CancelSpawn();
                    spawn54.GetComponent<Spawner17>().CancelSpawn();

                    spawn60.GetComponent<Spawner18>().CancelSpawn();
                    spawn61.GetComponent<Spawner19>().CancelSpawn();

                    spawn70.GetComponent<Spawner20>().CancelSpawn();
                    spawn71.GetComponent<Spawner21>().CancelSpawn();
                    spawn72.GetComponent<Spawner22>().CancelSpawn();
                    spawn73.GetComponent<Spawner23>().CancelSpawn();
                    spawn74.GetComponent<Spawner24>().CancelSpawn();

                    spawn80.GetComponent<Spawner25>().CancelSpawn();
                    spawn81.GetComponent<Spawner26>().CancelSpawn();

                    spawn90.GetComponent<Spawner27>().CancelSpawn();
                    spawn91.GetComponent<Spawner28>().CancelSpawn();
                    spawn92.GetComponent<Spawner29>().CancelSpawn();


                    spawn100.GetComponent<Spawner30>().CancelSpawn();
                    spawn101.GetComponent<Spawner31>().CancelSpawn();
                    spawn102.GetComponent<Spawner32>().CancelSpawn();
                    spawn103.GetComponent<Spawner33>().CancelSpawn();
                    spawn104.GetComponent<Spawner34>().CancelSpawn();
                }

                // Roll 4 starts group five, spawn50 to spawn54.
                if (RandomInt == 4)
                {
                    spawn10.GetComponent<Spawner1>().CancelSpawn();
                    spawn11.GetComponent<Spawner2>().CancelSpawn();

                    spawn20.GetComponent<Spawner3>().CancelSpawn();
                    spawn21.GetComponent<Spawner4>().CancelSpawn();
                    spawn22.GetComponent<Spawner5>().CancelSpawn();

                    spawn30.GetComponent<Spawner6>().CancelSpawn();
                    spawn31.GetComponent<Spawner7>().CancelSpawn();
                    spawn32.GetComponent<Spawner8>().CancelSpawn();

                    spawn40.GetComponent<Spawner9>().CancelSpawn();
                    spawn41.GetComponent<Spawner10>().CancelSpawn();
                    spawn42.GetComponent<Spawner11>().CancelSpawn();
                    spawn43.GetComponent<Spawner12>().CancelSpawn();

                    spawn50.GetComponent<Spawner13>().MeatStart();
                    spawn51.GetComponent<Spawner14>().MeatStart();
                    spawn52.GetComponent<Spawner15>().MeatStart();
                    spawn53.GetComponent<Spawner16>().MeatStart();
                    spawn54.GetComponent<Spawner17>().MeatStart();

                    spawn60.GetComponent<Spawner18>().CancelSpawn();
                    spawn61.GetComponent<Spawner19>().CancelSpawn();

                    spawn70.GetComponent<Spawner20>().CancelSpawn();
                    spawn71.GetComponent<Spawner21>().CancelSpawn();
                    spawn72.GetComponent<Spawner22>().CancelSpawn();
                    spawn73.GetComponent<Spawner23>().CancelSpawn();
                    spawn74.GetComponent<Spawner24>().CancelSpawn();

                    spawn80.GetComponent<Spawner25>().CancelSpawn();
                    spawn81.GetComponent<Spawner26>().CancelSpawn();

                    spawn90.GetComponent<Spawner27>().CancelSpawn();
                    spawn91.GetComponent<Spawner28>().CancelSpawn();
                    spawn92.GetComponent<Spawner29>().CancelSpawn();


                    spawn100.GetComponent<Spawner30>().CancelSpawn();
                    spawn101.GetComponent<Spawner31>().CancelSpawn();
                    spawn102.GetComponent<Spawner32>().CancelSpawn();
                    spawn103.GetComponent<Spawner33>().CancelSpawn();
                    spawn104.GetComponent<Spawner34>().CancelSpawn();
                }

                // Roll 5 starts group six, spawn60 and spawn61.
                if (RandomInt == 5)
                {
                    spawn10.GetComponent<Spawner1>().CancelSpawn();
                    spawn11.GetComponent<Spawner2>().CancelSpawn();

                    spawn20.GetComponent<Spawner3>().CancelSpawn();
                    spawn21.GetComponent<Spawner4>().CancelSpawn();
                    spawn22.GetComponent<Spawner5>().CancelSpawn();

                    spawn30.GetComponent<Spawner6>().CancelSpawn();
                    spawn31.GetComponent<Spawner7>().CancelSpawn();
                    spawn32.GetComponent<Spawner8>().CancelSpawn();

                    spawn40.GetComponent<Spawner9>().CancelSpawn();
                    spawn41.GetComponent<Spawner10>().CancelSpawn();
                    spawn42.GetComponent<Spawner11>().CancelSpawn();
                    spawn43.GetComponent<Spawner12>().CancelSpawn();

                    spawn50.GetComponent<Spawner13>().CancelSpawn();
                    spawn51.GetComponent<Spawner14>().CancelSpawn();
                    spawn52.GetComponent<Spawner15>().CancelSpawn();
                    spawn53.GetComponent<Spawner16>().CancelSpawn();
                    spawn54.GetComponent<Spawner17>().CancelSpawn();

                    spawn60.GetComponent<Spawner18>().MeatStart();
                    spawn61.GetComponent<Spawner19>().MeatStart();

                    spawn70.GetComponent<Spawner20>().CancelSpawn();
                    spawn71.GetComponent<Spawner21>().CancelSpawn();
                    spawn72.GetComponent<Spawner22>().CancelSpawn();
                    spawn73.GetComponent<Spawner23>().CancelSpawn();
                    spawn74.GetComponent<Spawner24>().CancelSpawn();

                    spawn80.GetComponent<Spawner25>().CancelSpawn();
                    spawn81.GetComponent<Spawner26>().CancelSpawn();

                    spawn90.GetComponent<Spawner27>().CancelSpawn();
                    spawn91.GetComponent<Spawner28>().CancelSpawn();
                    spawn92.GetComponent<Spawner29>().CancelSpawn();


                    spawn100.GetComponent<Spawner30>().CancelSpawn();
                    spawn101.GetComponent<Spawner31>().CancelSpawn();
                    spawn102.GetComponent<Spawner32>().CancelSpawn();
                    spawn103.GetComponent<Spawner33>().CancelSpawn();
                    spawn104.GetComponent<Spawner34>().CancelSpawn();
                }

                // Roll 6 starts group seven, spawn70 to spawn74.
                if (RandomInt == 6)
                {
                    spawn10.GetComponent<Spawner1>().CancelSpawn();
                    spawn11.GetComponent<Spawner2>().CancelSpawn();

                    spawn20.GetComponent<Spawner3>().CancelSpawn();
                    spawn21.GetComponent<Spawner4>().CancelSpawn();
                    spawn22.GetComponent<Spawner5>().CancelSpawn();

                    spawn30.GetComponent<Spawner6>().CancelSpawn();
                    spawn31.GetComponent<Spawner7>().CancelSpawn();
                    spawn32.GetComponent<Spawner8>().CancelSpawn();

                    spawn40.GetComponent<Spawner9>().CancelSpawn();
                    spawn41.GetComponent<Spawner10>().CancelSpawn();
                    spawn42.GetComponent<Spawner11>().CancelSpawn();
                    spawn43.GetComponent<Spawner12>().CancelSpawn();

                    spawn50.GetComponent<Spawner13>().CancelSpawn();
                    spawn51.GetComponent<Spawner14>().CancelSpawn();
                    spawn52.GetComponent<Spawner15>().CancelSpawn();
                    spawn53.GetComponent<Spawner16>().CancelSpawn();
                    spawn54.GetComponent<Spawner17>().CancelSpawn();

                    spawn60.GetComponent<Spawner18>().CancelSpawn();
                    spawn61.GetComponent<Spawner19>().CancelSpawn();

                    spawn70.GetComponent<Spawner20>().MeatStart();
                    spawn71.GetComponent<Spawner21>().MeatStart();
                    spawn72.GetComponent<Spawner22>().MeatStart();
                    spawn73.GetComponent<Spawner23>().MeatStart();
                    spawn74.GetComponent<Spawner24>().MeatStart();

                    spawn80.GetComponent<Spawner25>().CancelSpawn();
                    spawn81.GetComponent<Spawner26>().CancelSpawn();

                    spawn90.GetComponent<Spawner27>().CancelSpawn();
                    spawn91.GetComponent<Spawner28>().CancelSpawn();
                    spawn92.GetComponent<Spawner29>().CancelSpawn();


                    spawn100.GetComponent<Spawner30>().CancelSpawn();
                    spawn101.GetComponent<Spawner31>().CancelSpawn();
                    spawn102.GetComponent<Spawner32>().CancelSpawn();
                    spawn103.GetComponent<Spawner33>().CancelSpawn();
                    spawn104.GetComponent<Spawner34>().CancelSpawn();
                }

                // Roll 7 starts group eight, spawn80 and spawn81.
                if (RandomInt == 7)
                {
                    spawn10.GetComponent<Spawner1>().CancelSpawn();
                    spawn11.GetComponent<Spawner2>().CancelSpawn();

                    spawn20.GetComponent<Spawner3>().CancelSpawn();
                    spawn21.GetComponent<Spawner4>().CancelSpawn();
                    spawn22.GetComponent<Spawner5>().CancelSpawn();

                    spawn30.GetComponent<Spawner6>().CancelSpawn();
                    spawn31.GetComponent<Spawner7>().CancelSpawn();
                    spawn32.GetComponent<Spawner8>().CancelSpawn();

                    spawn40.GetComponent<Spawner9>().CancelSpawn();
                    spawn41.GetComponent<Spawner10>().CancelSpawn();
                    spawn42.GetComponent<Spawner11>().CancelSpawn();
                    spawn43.GetComponent<Spawner12>().CancelSpawn();

                    spawn50.GetComponent<Spawner13>().CancelSpawn();
                    spawn51.GetComponent<Spawner14>().CancelSpawn();
                    spawn52.GetComponent<Spawner15>().CancelSpawn();
                    spawn53.GetComponent<Spawner16>().CancelSpawn();
                    spawn54.GetComponent<Spawner17>().CancelSpawn();

                    spawn60.GetComponent<Spawner18>().CancelSpawn();
                    spawn61.GetComponent<Spawner19>().CancelSpawn();

                    spawn70.GetComponent<Spawner20>().CancelSpawn();
                    spawn71.GetComponent<Spawner21>().CancelSpawn();
                    spawn72.GetComponent<Spawner22>().CancelSpawn();
                    spawn73.GetComponent<Spawner23>().CancelSpawn();
                    spawn74.GetComponent<Spawner24>().CancelSpawn();

                    spawn80.GetComponent<Spawner25>().MeatStart();
                    spawn81.GetComponent<Spawner26>().MeatStart();

                    spawn90.GetComponent<Spawner27>().CancelSpawn();
                    spawn91.GetComponent<Spawner28>().CancelSpawn();
                    spawn92.GetComponent<Spawner29>().CancelSpawn();


                    spawn100.GetComponent<Spawner30>().CancelSpawn();
                    spawn101.GetComponent<Spawner31>().CancelSpawn();
                    spawn102.GetComponent<Spawner32>().CancelSpawn();
                    spawn103.GetComponent<Spawner33>().CancelSpawn();
                    spawn104.GetComponent<Spawner34>().CancelSpawn();
                }

                // Roll 8 starts group nine, spawn90 to spawn92.
                if (RandomInt == 8)
                {
                    spawn10.GetComponent<Spawner1>().CancelSpawn();
                    spawn11.GetComponent<Spawner2>().CancelSpawn();

                    spawn20.GetComponent<Spawner3>().CancelSpawn();
                    spawn21.GetComponent<Spawner4>().CancelSpawn();
                    spawn22.GetComponent<Spawner5>().CancelSpawn();

                    spawn30.GetComponent<Spawner6>().CancelSpawn();
                    spawn31.GetComponent<Spawner7>().CancelSpawn();
                    spawn32.GetComponent<Spawner8>().CancelSpawn();

                    spawn40.GetComponent<Spawner9>().CancelSpawn();
                    spawn41.GetComponent<Spawner10>().CancelSpawn();
                    spawn42.GetComponent<Spawner11>().CancelSpawn();
                    spawn43.GetComponent<Spawner12>().CancelSpawn();

                    spawn50.GetComponent<Spawner13>().CancelSpawn();
                    spawn51.GetComponent<Spawner14>().CancelSpawn();
                    spawn52.GetComponent<Spawner15>().CancelSpawn();
                    spawn53.GetComponent<Spawner16>().CancelSpawn();
                    spawn54.GetComponent<Spawner17>().CancelSpawn();

                    spawn60.GetComponent<Spawner18>().CancelSpawn();
                    spawn61.GetComponent<Spawner19>().CancelSpawn();

                    spawn70.GetComponent<Spawner20>().CancelSpawn();
                    spawn71.GetComponent<Spawner21>().CancelSpawn();
                    spawn72.GetComponent<Spawner22>().CancelSpawn();
                    spawn73.GetComponent<Spawner23>().CancelSpawn();
                    spawn74.GetComponent<Spawner24>().CancelSpawn();

                    spawn80.GetComponent<Spawner25>().CancelSpawn();
                    spawn81.GetComponent<Spawner26>().CancelSpawn();

                    spawn90.GetComponent<Spawner27>().MeatStart();
                    spawn91.GetComponent<Spawner28>().MeatStart();
                    spawn92.GetComponent<Spawner29>().MeatStart();


                    spawn100.GetComponent<Spawner30>().CancelSpawn();
                    spawn101.GetComponent<Spawner31>().CancelSpawn();
                    spawn102.GetComponent<Spawner32>().CancelSpawn();
                    spawn103.GetComponent<Spawner33>().CancelSpawn();
                    spawn104.GetComponent<Spawner34>().CancelSpawn();
                }

                // Roll 9 starts four of the five group-ten spawners, spawn100 to spawn103, and
                // cancels every spawner outside group ten.
                if (RandomInt == 9)
                {
                    spawn10.GetComponent<Spawner1>().CancelSpawn();
                    spawn11.GetComponent<Spawner2>().CancelSpawn();

                    spawn20.GetComponent<Spawner3>().CancelSpawn();
                    spawn21.GetComponent<Spawner4>().CancelSpawn();
                    spawn22.GetComponent<Spawner5>().CancelSpawn();

                    spawn30.GetComponent<Spawner6>().CancelSpawn();
                    spawn31.GetComponent<Spawner7>().CancelSpawn();
                    spawn32.GetComponent<Spawner8>().CancelSpawn();

                    spawn40.GetComponent<Spawner9>().CancelSpawn();
                    spawn41.GetComponent<Spawner10>().CancelSpawn();
                    spawn42.GetComponent<Spawner11>().CancelSpawn();
                    spawn43.GetComponent<Spawner12>().CancelSpawn();

                    spawn50.GetComponent<Spawner13>().CancelSpawn();
                    spawn51.GetComponent<Spawner14>().CancelSpawn();
                    spawn52.GetComponent<Spawner15>().CancelSpawn();
                    spawn53.GetComponent<Spawner16>().CancelSpawn();
                    spawn54.GetComponent<Spawner17>().CancelSpawn();

                    spawn60.GetComponent<Spawner18>().CancelSpawn();
                    spawn61.GetComponent<Spawner19>().CancelSpawn();

                    spawn70.GetComponent<Spawner20>().CancelSpawn();
                    spawn71.GetComponent<Spawner21>().CancelSpawn();
                    spawn72.GetComponent<Spawner22>().CancelSpawn();
                    spawn73.GetComponent<Spawner23>().CancelSpawn();
                    spawn74.GetComponent<Spawner24>().CancelSpawn();

                    spawn80.GetComponent<Spawner25>().CancelSpawn();
                    spawn81.GetComponent<Spawner26>().CancelSpawn();

                    spawn90.GetComponent<Spawner27>().CancelSpawn();
                    spawn91.GetComponent<Spawner28>().CancelSpawn();
                    spawn92.GetComponent<Spawner29>().CancelSpawn();


                    spawn100.GetComponent<Spawner30>().MeatStart();
                    spawn101.GetComponent<Spawner31>().MeatStart();
                    spawn102.GetComponent<Spawner32>().MeatStart();
                    spawn103.GetComponent<Spawner33>().MeatStart();
                    // spawn104 stays cancelled on roll 9 and runs only on roll 10, so spawn100 to
                    // spawn103 run together on 1 roll in 11 and spawn104 alone on another 1 in 11.
                    spawn104.GetComponent<Spawner34>().CancelSpawn();
                }

                // Roll 10 starts only spawn104 and cancels all others, including the other four
                // group-ten spawners.
                if (RandomInt == 10)
                {
                    spawn10.GetComponent<Spawner1>().CancelSpawn();
                    spawn11.GetComponent<Spawner2>().CancelSpawn();

                    spawn20.GetComponent<Spawner3>().CancelSpawn();
                    spawn21.GetComponent<Spawner4>().CancelSpawn();
                    spawn22.GetComponent<Spawner5>().CancelSpawn();

                    spawn30.GetComponent<Spawner6>().CancelSpawn();
                    spawn31.GetComponent<Spawner7>().CancelSpawn();
                    spawn32.GetComponent<Spawner8>().CancelSpawn();

                    spawn40.GetComponent<Spawner9>().CancelSpawn();
                    spawn41.GetComponent<Spawner10>().CancelSpawn();
                    spawn42.GetComponent<Spawner11>().CancelSpawn();
                    spawn43.GetComponent<Spawner12>().CancelSpawn();

                    spawn50.GetComponent<Spawner13>().CancelSpawn();
                    spawn51.GetComponent<Spawner14>().CancelSpawn();
                    spawn52.GetComponent<Spawner15>().CancelSpawn();
                    spawn53.GetComponent<Spawner16>().CancelSpawn();
                    spawn54.GetComponent<Spawner17>().CancelSpawn();

                    spawn60.GetComponent<Spawner18>().CancelSpawn();
                    spawn61.GetComponent<Spawner19>().CancelSpawn();

                    spawn70.GetComponent<Spawner20>().CancelSpawn();
                    spawn71.GetComponent<Spawner21>().CancelSpawn();
                    spawn72.GetComponent<Spawner22>().CancelSpawn();
                    spawn73.GetComponent<Spawner23>().CancelSpawn();
                    spawn74.GetComponent<Spawner24>().CancelSpawn();

                    spawn80.GetComponent<Spawner25>().CancelSpawn();
                    spawn81.GetComponent<Spawner26>().CancelSpawn();

                    spawn90.GetComponent<Spawner27>().CancelSpawn();
                    spawn91.GetComponent<Spawner28>().CancelSpawn();
                    spawn92.GetComponent<Spawner29>().CancelSpawn();


                    spawn100.GetComponent<Spawner30>().CancelSpawn();
                    spawn101.GetComponent<Spawner31>().CancelSpawn();
                    spawn102.GetComponent<Spawner32>().CancelSpawn();
                    spawn103.GetComponent<Spawner33>().CancelSpawn();
                    spawn104.GetComponent<Spawner34>().MeatStart();
                }
            }
            else
            {
                // Whenever score is 9 or less on a tick, even after earlier rolls, the layout
                // returns to the one Start sets: group one on, all other groups cancelled.
                spawn10.GetComponent<Spawner1>().MeatStart();
                spawn11.GetComponent<Spawner2>().MeatStart();

                spawn20.GetComponent<Spawner3>().CancelSpawn();
                spawn21.GetComponent<Spawner4>().CancelSpawn();
                spawn22.GetComponent<Spawner5>().CancelSpawn();

                spawn30.GetComponent<Spawner6>().CancelSpawn();
                spawn31.GetComponent<Spawner7>().CancelSpawn();
                spawn32.GetComponent<Spawner8>().CancelSpawn();

                spawn40.GetComponent<Spawner9>().CancelSpawn();
                spawn41.GetComponent<Spawner10>().CancelSpawn();
                spawn42.GetComponent<Spawner11>().CancelSpawn();
                spawn43.GetComponent<Spawner12>().CancelSpawn();

                spawn50.GetComponent<Spawner13>().CancelSpawn();
                spawn51.GetComponent<Spawner14>().CancelSpawn();
                spawn52.GetComponent<Spawner15>().CancelSpawn();
                spawn53.GetComponent<Spawner16>().CancelSpawn();
                spawn54.GetComponent<Spawner17>().CancelSpawn();

                spawn60.GetComponent<Spawner18>().CancelSpawn();
                spawn61.GetComponent<Spawner19>().CancelSpawn();

                spawn70.GetComponent<Spawner20>().CancelSpawn();
                spawn71.GetComponent<Spawner21>().CancelSpawn();
                spawn72.GetComponent<Spawner22>().CancelSpawn();
                spawn73.GetComponent<Spawner23>().CancelSpawn();
                spawn74.GetComponent<Spawner24>().CancelSpawn();

                spawn80.GetComponent<Spawner25>().CancelSpawn();
                spawn81.GetComponent<Spawner26>().CancelSpawn();

                spawn90.GetComponent<Spawner27>().CancelSpawn();
                spawn91.GetComponent<Spawner28>().CancelSpawn();
                spawn92.GetComponent<Spawner29>().CancelSpawn();


                spawn100.GetComponent<Spawner30>().CancelSpawn();
                spawn101.GetComponent<Spawner31>().CancelSpawn();
                spawn102.GetComponent<Spawner32>().CancelSpawn();
                spawn103.GetComponent<Spawner33>().CancelSpawn();
                spawn104.GetComponent<Spawner34>().CancelSpawn();
            }
        }
        else
        {
            // Once isGameover is set, each tick cancels all 34 spawners, matching what Update does
            // every frame; the InvokeRepeating schedule itself keeps firing while this object
            // exists.
            spawn10.GetComponent<Spawner1>().CancelSpawn();
            spawn11.GetComponent<Spawner2>().CancelSpawn();

            spawn20.GetComponent<Spawner3>().CancelSpawn();
            spawn21.GetComponent<Spawner4>().CancelSpawn();
            spawn22.GetComponent<Spawner5>().CancelSpawn();

            spawn30.GetComponent<Spawner6>().CancelSpawn();
            spawn31.GetComponent<Spawner7>().CancelSpawn();
            spawn32.GetComponent<Spawner8>().CancelSpawn();

            spawn40.GetComponent<Spawner9>().CancelSpawn();
            spawn41.GetComponent<Spawner10>().CancelSpawn();
            spawn42.GetComponent<Spawner11>().CancelSpawn();
            spawn43.GetComponent<Spawner12>().CancelSpawn();

            spawn50.GetComponent<Spawner13>().CancelSpawn();
            spawn51.GetComponent<Spawner14>().CancelSpawn();
            spawn52.GetComponent<Spawner15>().CancelSpawn();
            spawn53.GetComponent<Spawner16>().CancelSpawn();
            spawn54.GetComponent<Spawner17>().CancelSpawn();

            spawn60.GetComponent<Spawner18>().CancelSpawn();
            spawn61.GetComponent<Spawner19>().CancelSpawn();

            spawn70.GetComponent<Spawner20>().CancelSpawn();
            spawn71.GetComponent<Spawner21>().CancelSpawn();
            spawn72.GetComponent<Spawner22>().CancelSpawn();
            spawn73.GetComponent<Spawner23>().CancelSpawn();
            spawn74.GetComponent<Spawner24>().CancelSpawn();

            spawn80.GetComponent<Spawner25>().CancelSpawn();
            spawn81.GetComponent<Spawner26>().CancelSpawn();

            spawn90.GetComponent<Spawner27>().CancelSpawn();
            spawn91.GetComponent<Spawner28>().CancelSpawn();
            spawn92.GetComponent<Spawner29>().CancelSpawn();


            spawn100.GetComponent<Spawner30>().CancelSpawn();
            spawn101.GetComponent<Spawner31>().CancelSpawn();
            spawn102.GetComponent<Spawner32>().CancelSpawn();
            spawn103.GetComponent<Spawner33>().CancelSpawn();
            spawn104.GetComponent<Spawner34>().CancelSpawn();
        }

    }

    /// <summary>
    /// CancelAllSpawners calls CancelSpawn on all 34 spawners in group order and changes no other
    /// state. isGameover, life and the InvokeRepeating schedule are untouched, so the next
    /// RandomSpawner tick can start a group again unless the game is over.
    /// </summary>
    public void CancelAllSpawners()
    {

        spawn10.GetComponent<Spawner1>().CancelSpawn();
        spawn11.GetComponent<Spawner2>().CancelSpawn();

        spawn20.GetComponent<Spawner3>().CancelSpawn();
        spawn21.GetComponent<Spawner4>().CancelSpawn();
        spawn22.GetComponent<Spawner5>().CancelSpawn();

        spawn30.GetComponent<Spawner6>().CancelSpawn();
        spawn31.GetComponent<Spawner7>().CancelSpawn();
        spawn32.GetComponent<Spawner8>().CancelSpawn();

        spawn40.GetComponent<Spawner9>().CancelSpawn();
        spawn41.GetComponent<Spawner10>().CancelSpawn();
        spawn42.GetComponent<Spawner11>().CancelSpawn();
        spawn43.GetComponent<Spawner12>().CancelSpawn();

        spawn50.GetComponent<Spawner13>().CancelSpawn();
        spawn51.GetComponent<Spawner14>().CancelSpawn();
        spawn52.GetComponent<Spawner15>().CancelSpawn();
        spawn53.GetComponent<Spawner16>().CancelSpawn();
        spawn54.GetComponent<Spawner17>().CancelSpawn();

        spawn60.GetComponent<Spawner18>().CancelSpawn();
        spawn61.GetComponent<Spawner19>().CancelSpawn();

        spawn70.GetComponent<Spawner20>().CancelSpawn();
        spawn71.GetComponent<Spawner21>().CancelSpawn();
        spawn72.GetComponent<Spawner22>().CancelSpawn();
        spawn73.GetComponent<Spawner23>().CancelSpawn();
        spawn74.GetComponent<Spawner24>().CancelSpawn();

        spawn80.GetComponent<Spawner25>().CancelSpawn();
        spawn81.GetComponent<Spawner26>().CancelSpawn();

        spawn90.GetComponent<Spawner27>().CancelSpawn();
        spawn91.GetComponent<Spawner28>().CancelSpawn();
        spawn92.GetComponent<Spawner29>().CancelSpawn();


        spawn100.GetComponent<Spawner30>().CancelSpawn();
        spawn101.GetComponent<Spawner31>().CancelSpawn();
        spawn102.GetComponent<Spawner32>().CancelSpawn();
        spawn103.GetComponent<Spawner33>().CancelSpawn();
        spawn104.GetComponent<Spawner34>().CancelSpawn();
    }

    /// <summary>
    /// MainMenu loads the scene at build index 0. Unlike Restart it leaves Time.timeScale as it is,
    /// and timeScale is global, so its current value carries into the loaded scene.
    /// </summary>
    public void MainMenu()
    {
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Continue undoes Pause: it hides the canvas, shows the button and sets timeScale back to 1,
    /// which resumes everything driven by scaled time, including the WaitForSeconds steps of tuz.
    /// </summary>
    public void Continue()
    {
        pausedCanvas.SetActive(false);
        pauseBtn.SetActive(true);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Pause sets timeScale to 0, which freezes scaled time and with it the waits in tuz. Update
    /// still runs every frame, so the Escape check, the text refresh and the life switch continue
    /// while paused.
    /// </summary>
    public void Pause()
    {
        pausedCanvas.SetActive(true);
        pauseBtn.SetActive(false);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Restart reloads the scene at build index 2. LoadScene finishes on a later frame, so the
    /// timeScale reset on the next line still runs. Because timeScale is global it stays 1 in the
    /// reloaded scene, where Start resets life and the spawners.
    /// </summary>
    public void Restart()
    {
        SceneManager.LoadScene(2);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Tapit adds one point through Instance, which is this object when the scene holds a single
    /// manager. It then plays saltEffect and starts cameraShake.Shaking(0.2f, 0.5f).
    /// </summary>
    public void Tapit()
    {
        gamemanagerScript.Instance.ScoreArtis(1);
        saltEffect.Play();
        // The Shaking coroutine is hosted by this manager, not by cameraShake. Repeated calls
        // start one new coroutine per call, they run side by side, and none is stopped here.
        StartCoroutine(cameraShake.Shaking(0.2f,0.5f));
    }
}
