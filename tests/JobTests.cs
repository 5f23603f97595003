/*
 * Drives the game's three scenes through the Play and PlayerLoop helpers and checks, job by job,
 * what the player sees and what is saved. Build index 0 is the menu with UIManager, 1 is the
 * how-to-play scene with Preparing, and 2 is the game with gamemanagerScript. Most tests load a
 * scene, click buttons by object name, advance time with PlayerLoop.Run and then assert on
 * component fields. Spawners, Group, SpawnersThatThrow and Message are shared with RuleTests.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>One test for each job of shared/JOBS.md, named by its number.</summary>
public class JobTests
{
    /// <summary>
    /// Uses activeInHierarchy, so an object counts as hidden when it or any of its parents is
    /// inactive.
    /// </summary>
    static bool Shown(GameObject go) => go.activeInHierarchy;

    /// <summary>
    /// The six menu objects that the settings and info panels hide and show together, checked as
    /// one group.
    /// </summary>
    static GameObject[] MenuSix(UIManager ui) => new[] { ui.tava, ui.duman, ui.gaz, ui.ocak, ui.playbtn, ui.settingsbtn };

    [Fact]
    public void Job01_MenuOpens()
    {
        // Time scale is zeroed before the menu opens, so the later check of 1 shows that opening
        // the menu restores it.
        Play.Fresh();
        PlayerPrefs.SetInt("Score", 42);
        Time.timeScale = 0f;
        Play.Open(0);
        UIManager ui = Play.One<UIManager>();
        Assert.True(ui.bgSounds.isPlaying);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Shown(ui.soundsOn) && !Shown(ui.soundsOff) && !ui.bgSounds.mute);
        Assert.Equal("42", ui.HighScoreOpening.text);
        // Compared with the empty string, so any collected error text fails the test and appears
        // in the failure message.
        Assert.Equal("", Play.Errors.ToString());

        // A saved Sound of 1 means muted: on reopening, the menu shows soundsOff and mutes the
        // background music.
        PlayerPrefs.SetInt("Sound", 1);
        Play.Open(0);
        ui = Play.One<UIManager>();
        Assert.True(!Shown(ui.soundsOn) && Shown(ui.soundsOff) && ui.bgSounds.mute);
    }

    [Fact]
    public void Job02_SoundSettingIsSavedAndSetsTheGameVolume()
    {
        Play.Load(0);
        Play.Click("soundsOn");
        UIManager ui = Play.One<UIManager>();
        Assert.True(ui.bgSounds.mute && !Shown(ui.soundsOn) && Shown(ui.soundsOff));
        // Setting the path reads the file again, as a restart of the program would.
        PlayerPrefs.path = PlayerPrefs.path;
        // Sound is saved as 1 when muted and 0 when on, and the game scene turns it into an
        // AudioListener volume of 0 or 1.
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Play.Open(2);
        Assert.Equal(0f, AudioListener.volume);

        Play.Open(0);
        Play.Click("soundsOff");
        ui = Play.One<UIManager>();
        Assert.True(!ui.bgSounds.mute && Shown(ui.soundsOn) && !Shown(ui.soundsOff));
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
        Play.Open(2);
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void Job03_SettingsPanelOpensAndCloses()
    {
        Play.Load(0);
        UIManager ui = Play.One<UIManager>();
        // The panel is the parent of the soundsOn toggle, and the isDisplayed bool on its Animator
        // drives it.
        Animator panel = ui.soundsOn.transform.parent.GetComponent<Animator>();
        Play.Click("settingsbtn");
        Assert.True(panel.GetBool("isDisplayed"));
        // The menu objects are still shown at 0.4 s and hidden by 0.5 s, so they are hidden
        // between 0.4 and 0.5 s after opening.
        PlayerLoop.Run(0.4f);
        Assert.All(MenuSix(ui), go => Assert.True(Shown(go)));
        PlayerLoop.Run(0.1f);
        Assert.All(MenuSix(ui), go => Assert.False(Shown(go)));

        Play.Click("settingsClose");
        Assert.False(panel.GetBool("isDisplayed"));
        // Closing the panel stops the background music at once, and within 0.5 s the music plays
        // again and the six menu objects come back.
        Assert.False(ui.bgSounds.isPlaying);
        PlayerLoop.Run(0.5f);
        Assert.True(ui.bgSounds.isPlaying);
        Assert.All(MenuSix(ui), go => Assert.True(Shown(go)));
    }

    [Fact]
    public void Job04_InfoPanelOpensAndCloses()
    {
        Play.Load(0);
        UIManager ui = Play.One<UIManager>();
        Play.Click("infobtn");
        // The info panel's Animator is reached through the parent of the infoClose button; Single
        // fails if no button or more than one button has that name.
        Animator info = Object.FindObjectsOfType<Button>().Single(b => b.gameObject.name == "infoClose").transform.parent.GetComponent<Animator>();
        Assert.True(info.GetBool("isInfoDisplay"));
        PlayerLoop.Run(0.5f);
        Assert.All(MenuSix(ui), go => Assert.False(Shown(go)));
        Play.Click("infoClose");
        Assert.False(info.GetBool("isInfoDisplay"));
    }

    [Fact]
    public void Job05_PlayLoadsHowToPlay()
    {
        Play.Load(0);
        Play.Click("playbtn");
        // Build index 1 is the how-to-play scene, recognised by its Preparing component.
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(Play.One<Preparing>());
    }

    [Fact]
    public void Job06_EscapeQuitsInTheMenuAndInTheGame()
    {
        // Runs the same check in the menu (0) and in the game (2); the first frame without the key
        // shows that nothing else requests the quit.
        foreach (int scene in new[] { 0, 2 })
        {
            Play.Load(scene);
            PlayerLoop.RunFrame();
            Assert.False(Application.quitRequested);
            // Keeps the current pointer position and presses only Escape.
            Input.Set(Input.mousePosition, false, false, KeyCode.Escape);
            PlayerLoop.RunFrame();
            Assert.True(Application.quitRequested);
        }
    }

    [Fact]
    public void Job07_HowToPlayPanelsLeadToTheGame()
    {
        Play.Load(1);
        Preparing preparing = Play.One<Preparing>();
        Assert.True(Shown(preparing.FirstPanel) && !Shown(preparing.SecondPanel));
        // next swaps the first panel for the second; skip then loads build index 2.
        Play.Click("next");
        Assert.True(!Shown(preparing.FirstPanel) && Shown(preparing.SecondPanel));
        Play.Click("skip");
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("", Play.Errors.ToString());
    }

    [Fact]
    public void Job08_GameStartsWithTheFirstGroup()
    {
        Play.Load(2);
        gamemanagerScript gm = Play.Gm;
        // life is static on gamemanagerScript, so it is read from the type rather than from gm,
        // and a new game must start it at 3.
        Assert.Equal(3, gamemanagerScript.life);
        Assert.Equal(0, gm.score);
        // At the start no life marker, salt object, game-over menu or pause canvas is shown, and
        // gameLight is.
        Assert.All(new[] { gm.life1, gm.life2, gm.life3, gm.salt, gm.saltLight, gm.saltObj, gm.TapSalt, gm.GOMenu, gm.pausedCanvas }, go => Assert.False(Shown(go)));
        Assert.True(Shown(gm.gameLight));

        // spawn10 throws at 1, 2.5, 4 s; spawn11 at 1, 2.85 s; no other spawner throws.
        int[] expected = { 0, 2, 3, 4, 5 };
        // Each sample time falls just before or after an expected throw: 0 before 1 s, 2 after
        // both 1 s throws, 3 after 2.5 s, 4 after 2.85 s and 5 after 4 s.
        float[] times = { 0.95f, 1.05f, 2.55f, 2.9f, 4.05f };
        // The clock is taken as one 1/60 s frame in, so each Run covers only the gap to the next
        // sample, first 0.95 - 0.0167 s and then 0.1 s.
        float now = 1f / 60f;
        for (int i = 0; i < times.Length; i++)
        {
            PlayerLoop.Run(times[i] - now);
            now = times[i];
            // The count is cumulative only because a throw is removed 4 s later, so the 1 s throws
            // still exist at 4.05 s.
            Assert.Equal(expected[i], Object.FindObjectsOfType<meat4Script>().Length);
        }
        Assert.Equal("", Play.Errors.ToString());
    }

    /// The spawner objects of gamemanagerScript by their number, spawn10 to spawn104.
    internal static (int id, GameObject go)[] Spawners(gamemanagerScript gm) =>
        typeof(gamemanagerScript).GetFields().Where(f => Regex.IsMatch(f.Name, @"^spawn\d+$"))
            .Select(f => (int.Parse(f.Name.Substring(5)), (GameObject)f.GetValue(gm))).ToArray();

    /// Group 0 is spawn10 and spawn11, 1 is spawn20 to spawn22, ... 9 is spawn100 to spawn103, 10 is spawn104.
    internal static int Group(int id) => id == 104 ? 10 : System.Math.Min(id / 10, 10) - 1;

    /// Moves every spawner far aside, runs the seconds, and returns the numbers of the spawners that threw.
    internal static int[] SpawnersThatThrow(float seconds)
    {
        (int id, GameObject go)[] spawners = Spawners(Play.Gm);
        // Ids come from the field names, for example spawn104 gives 104.
        foreach ((int id, GameObject go) in spawners)
        {
            // Parks each spawner at x 100 and keeps its y; a spawner moves to an x in [-5, 5]
            // before it throws, so any x other than 100 afterwards marks a throw.
            go.transform.position = new Vector3(100f, go.transform.position.y, 0f);
        }
        PlayerLoop.Run(seconds);
        // Spawner34 does not move when it throws, so its throw is found instead as a bonus-tagged
        // object beyond x 90, near the parked spawner.
        bool bonusThrown = Object.FindObjectsOfType<GameObject>().Any(go => go.tag == "bonus" && go.transform.position.x > 90f);
        // && binds tighter than ||, so a spawner counts if it moved, or if it is spawn104 and a
        // bonus was thrown; ids keep field order.
        return spawners.Where(s => s.go.transform.position.x != 100f || s.id == 104 && bonusThrown).Select(s => s.id).ToArray();
    }

    [Fact]
    public void Job09_AboveNinePointsOneRandomGroupThrows()
    {
        Play.Load(2);
        Play.KeepLives();
        // Ten points is above the nine-point limit, and the 10 s run reaches the point where
        // RandomSpawner picks a group.
        Play.Gm.ScoreArtis(10);
        PlayerLoop.Run(10f);
        var picked = new System.Collections.Generic.HashSet<int>();
        for (int i = 0; i < 30; i++)
        {
            // RandomInt is read as the group just picked. Exactly that group's spawners must throw
            // within 4.2 s, and the 5.8 s wait fills out a 10 s cycle before the next pick.
            int group = Play.Gm.RandomInt;
            picked.Add(group);
            // Assert.Equal compares sequences in order, which works because both sides list
            // spawners in field order.
            Assert.Equal(Spawners(Play.Gm).Select(s => s.id).Where(id => Group(id) == group), SpawnersThatThrow(4.2f));
            PlayerLoop.Run(5.8f);
        }
        // More than one distinct group in 30 picks shows that the pick varies.
        Assert.True(picked.Count > 1);

        // Each throw is from a spawn point of a spawner moved to an x in [-5, 5], and is removed after 4 s.
        Play.Load(2);
        GameObject spawn10 = Play.Gm.spawn10;
        PlayerLoop.Run(1f);
        meat4Script meat = Play.One<meat4Script>();
        // By its 1 s throw spawn10 has moved into [-5, 5], and the meat lies within 0.5 units of
        // one of its spawn points.
        Assert.InRange(spawn10.transform.position.x, -5f, 5f);
        Assert.Contains(spawn10.GetComponent<Spawner1>().spawnPoints, p => (p.position - meat.transform.position).magnitude < 0.5f);
        Play.RemovedAfter(meat, 4f);

        // Spawner34 stays where it is, throws after 4 s, and its throw is removed after 6 s.
        Play.Load(2);
        Spawner34 bonusSpawner = Play.Gm.spawn104.GetComponent<Spawner34>();
        Play.KeepLives();
        // Started directly instead of through a random group pick.
        bonusSpawner.MeatStart();
        PlayerLoop.Run(4.05f);
        GameObject bonus = Object.FindObjectsOfType<GameObject>().Single(go => go.tag == "bonus");
        // Its x stays at 0, unlike the other spawners, which move before each throw.
        Assert.Equal(0f, bonusSpawner.transform.position.x);
        // It was thrown 0.05 s ago.
        Play.RemovedAfter(bonus, 6f - 0.05f);
    }

    [Fact]
    public void Job10_BladeFollowsThePointerAndLeavesATrail()
    {
        Play.Load(2);
        GameObject blade = Play.Gm.BladeEnable;
        CircleCollider2D edge = blade.GetComponent<CircleCollider2D>();
        // Pressing at (500, 500) creates the trail as a child of the blade, and the edge collider
        // stays off on the press frame.
        Input.Set(new Vector3(500f, 500f, 0f), true);
        PlayerLoop.RunFrame();
        WhooshFX trail = Play.One<WhooshFX>();
        Assert.Same(blade.transform, trail.transform.parent);
        Assert.False(edge.enabled);
        // A 100-pixel move in one frame plays one whoosh, puts the blade at the pointer's world x
        // to 4 decimals and enables the collider; the next still frame disables it again.
        Input.Set(new Vector3(600f, 500f, 0f));
        PlayerLoop.RunFrame();
        Assert.Single(trail.GetComponent<AudioSource>().oneShots);
        Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(600f, 500f, 0f)).x, blade.transform.position.x, 4);
        Assert.True(edge.enabled);
        PlayerLoop.RunFrame();
        Assert.False(edge.enabled);

        // Release detaches the trail from the blade, and the trail is then removed after 2 s.
        Input.Set(new Vector3(600f, 500f, 0f), false, true);
        PlayerLoop.RunFrame();
        Assert.Null(trail.transform.parent);
        Play.RemovedAfter(trail, 2f);
    }

    [Fact]
    public void Job11_SlicingAMeatScoresAndReplacesIt()
    {
        Play.Load(2);
        // The meat is held at (0, 2), and the swipe from x -2 to 2 crosses it.
        GameObject meat = Play.Held(Play.MeatPrefab, new Vector3(0f, 2f, 0f));
        Play.Swipe(new Vector3(-2f, 2f, 0f), new Vector3(2f, 2f, 0f));
        // Uses == null because a destroyed Unity object compares equal to null while the reference
        // is still held.
        Assert.True(meat == null);
        Assert.Equal(1, Play.Gm.score);
        Assert.Equal("1", Play.Gm.scoreText.text);
        // One cut gives one point, one whoosh on the blade, one crumble sound and two slice
        // particle systems.
        Assert.Equal("whooshEffect", Play.Gm.BladeEnable.GetComponent<AudioSource>().oneShots.Single().name);
        CrumbleAudio cut = Play.One<CrumbleAudio>();
        Assert.Equal("crumble", cut.GetComponent<AudioSource>().oneShots.Single().name);
        ParticleSystem[] slices = Object.FindObjectsOfType<ParticleSystem>();
        Assert.Equal(new[] { "sliceEffect(Clone)", "sliceEffect2(Clone)" }, slices.Select(s => s.gameObject.name));
        // The new score is saved and shown as the high score at once.
        Assert.Equal(1, PlayerPrefs.GetInt("Score"));
        Assert.Equal("1", Play.Gm.highscoreText.text);

        // The cut was 4 frames before the swipe ended.
        Play.RemovedAfter(slices[0], 2f - 0.05f);
        Assert.True(slices[1] == null && cut != null);
        Play.RemovedAfter(cut, 1f - 0.05f);
    }

    [Fact]
    public void Job12_ThreeMeatsAtOnceAddTenAndShowCombo3()
    {
        Play.Load(2);
        BladeScript blade = Play.One<BladeScript>();
        // CutRow cuts three meats in one swipe and returns the score: 3 points plus a combo extra
        // of 10.
        Assert.Equal(3 + 10, Play.CutRow(3, Play.MeatPrefab));
        Assert.True(Shown(blade.Combo3));
        // Combo3 is hidden again within 1 s.
        PlayerLoop.Run(1f);
        Assert.False(Shown(blade.Combo3));
    }

    [Fact]
    public void Job13_BonusMeatScoresOneWithoutCombo()
    {
        Play.Load(2);
        GameObject bonus = Play.Gm.spawn104.GetComponent<Spawner34>().meatPrefab;
        // Three bonus meats in one swipe score 3, one each, with no combo extra, and they set the
        // static isBonus flag.
        Assert.Equal(3, Play.CutRow(3, bonus));
        Assert.True(BladeScript.isBonus);
    }

    [Fact]
    public void Job14_DynamiteEndsTheGame()
    {
        Play.Load(2);
        Play.KeepLives();
        // Hit before 10 s, when RandomSpawner could start the first group again.
        DynamiteSpawner dynamite = null;
        // Waits up to 9 s for a dynamite above y -3 whose upward speed has dropped below 2, so it
        // is slow enough for a swipe through its position to hit it.
        Play.RunUntil(() => (dynamite = Object.FindObjectsOfType<DynamiteSpawner>().FirstOrDefault(d => d.transform.position.y > -3f && d.GetComponent<Rigidbody2D>().velocity.y < 2f)) != null, 9f);
        AudioSource sound = dynamite.GetComponent<AudioSource>();
        // The fuse sound plays once at launch, and the explosion starts within 0.2 s of the cut,
        // with boom as the latest one-shot.
        Assert.Equal("fuseEffect", sound.oneShots.Single().name);
        Vector3 at = dynamite.transform.position;
        Play.Swipe(at - new Vector3(2f, 0f, 0f), at + new Vector3(2f, 0f, 0f));
        Assert.False(dynamite.explosion.isPlaying);
        PlayerLoop.Run(0.2f);
        Assert.True(dynamite.explosion.isPlaying);
        Assert.Equal("boomEffect", sound.oneShots.Last().name);

        // No spawner throws in the 1.1 s after the cut and time still runs; 0.2 s later time stops
        // and the game-over menu shows the score.
        Assert.Empty(SpawnersThatThrow(1.1f));
        Assert.Equal(1f, Time.timeScale);
        PlayerLoop.Run(0.2f);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown(Play.Gm.GOMenu));
        Assert.Equal(Play.Gm.score.ToString(), Play.Gm.GOScore.text);
        // artis is 1 after this first game over; RuleTests shows that it alternates, with an
        // advertisement on every second game over.
        Assert.Equal(1, PlayerPrefs.GetInt("artis"));

        // goRestart restores normal time and hides the game-over menu.
        Play.Click("goRestart");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Shown(Play.Gm.GOMenu));

        // The first comes 3 to 6 s (minDelay to maxDelay) after the start, and is removed after 4 s.
        PlayerLoop.Run(2.95f);
        Assert.Empty(Object.FindObjectsOfType<DynamiteSpawner>());
        Play.RunUntil(() => Object.FindObjectsOfType<DynamiteSpawner>().Length > 0, 3.1f);
        Play.RemovedAfter(Play.One<DynamiteSpawner>(), 4f);
    }

    [Fact]
    public void Job15_ThreeMissedMeatsEndTheGameAfterTheSaltBonus()
    {
        Play.Load(2);
        gamemanagerScript gm = Play.Gm;
        // With no input, missed meats cost lives, and the first loss comes within 5 s.
        Play.RunUntil(() => gamemanagerScript.life < 3, 5f);
        Assert.Equal(2, gamemanagerScript.life);
        PlayerLoop.RunFrame();
        // Each lost life shows one more marker: life1 alone at 2 lives and all three at 0.
        Assert.True(Shown(gm.life1) && !Shown(gm.life2));
        Play.RunUntil(() => gamemanagerScript.life <= 0, 5f);
        PlayerLoop.RunFrame();
        Assert.True(Shown(gm.life1) && Shown(gm.life2) && Shown(gm.life3));
        // After the last life the blade is hidden and nothing is thrown for 1.4 s; 0.1 s later the
        // salt bonus appears and the game light goes off.
        Assert.False(Shown(gm.BladeEnable));
        Assert.Empty(SpawnersThatThrow(1.4f));
        Assert.False(Shown(gm.salt));
        PlayerLoop.Run(0.1f);
        Assert.All(new[] { gm.salt, gm.saltLight, gm.saltObj, gm.TapSalt }, go => Assert.True(Shown(go)));
        Assert.False(Shown(gm.gameLight));

        int score = gm.score;
        // Tapping the salt gives one point, plays the salt effect and the tap sound, and shakes
        // the camera, which returns to (0, 0, -10) within 0.3 s.
        Play.Click("TapSalt");
        Assert.Equal(score + 1, gm.score);
        Assert.True(gm.saltEffect.isPlaying);
        Assert.Equal("TapEffect", gm.TapSalt.GetComponent<AudioSource>().oneShots.Single().name);
        Assert.NotEqual(new Vector2(0f, 0f), (Vector2)gm.cameraShake.transform.localPosition);
        PlayerLoop.Run(0.3f);
        Assert.Equal(new Vector3(0f, 0f, -10f), gm.cameraShake.transform.localPosition);

        // Five seconds after the tap, the salt is hidden and the game light is back; the cylinder
        // is destroyed within the next second, and the game-over menu shows the new score 0.5 s
        // after that.
        PlayerLoop.Run(4.7f);
        Assert.All(new[] { gm.salt, gm.saltLight, gm.saltObj, gm.TapSalt }, go => Assert.False(Shown(go)));
        Assert.True(Shown(gm.gameLight));
        PlayerLoop.Run(1f);
        Assert.True(gm.saltCylinder == null);
        Assert.False(Shown(gm.GOMenu));
        PlayerLoop.Run(0.5f);
        Assert.True(Shown(gm.GOMenu));
        Assert.Equal((score + 1).ToString(), gm.GOScore.text);

        // goMenu returns to the menu, whose opening high score includes the salt point.
        Play.Click("goMenu");
        PlayerLoop.RunFrame();
        Assert.Equal((score + 1).ToString(), Play.One<UIManager>().HighScoreOpening.text);
    }

    [Fact]
    public void Job16_PauseStopsTimeAndContinueResumesIt()
    {
        Play.Load(2);
        gamemanagerScript gm = Play.Gm;
        Play.Click("pauseBtn");
        // Pause stops time, so in 2 s nothing is thrown, although the first throws would come at 1
        // s.
        Assert.True(Shown(gm.pausedCanvas) && !Shown(gm.pauseBtn));
        Assert.Equal(0f, Time.timeScale);
        PlayerLoop.Run(2f);
        Assert.Empty(Object.FindObjectsOfType<meat4Script>());
        Play.Click("continue");
        Assert.True(!Shown(gm.pausedCanvas) && Shown(gm.pauseBtn));
        Assert.Equal(1f, Time.timeScale);
        // After continue, the first group throws within 1 s, one meat each from spawn10 and
        // spawn11.
        PlayerLoop.Run(1f);
        Assert.Equal(2, Object.FindObjectsOfType<meat4Script>().Length);
    }

    [Fact]
    public void Job17_RestartAndMainMenu()
    {
        Play.Load(2);
        // Five points become the high score; restart keeps scene 2 and starts with score 0 and
        // normal time.
        Play.Gm.ScoreArtis(5);
        Play.Click("pauseBtn");
        Play.Click("restart");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(0, Play.Gm.score);

        Play.Click("pauseBtn");
        // menu loads scene 0 one frame later, and the menu shows the saved 5.
        Play.Click("menu");
        PlayerLoop.RunFrame();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("5", Play.One<UIManager>().HighScoreOpening.text);
    }

    /// <summary>
    /// The message Text is found through the single MessageAnimScript; RuleTests uses it too.
    /// </summary>
    internal static Text Message => Play.One<MessageAnimScript>().GetComponent<Text>();

    [Fact]
    public void Job18_PraiseMessages()
    {
        Play.Load(2);
        Play.KeepLives();
        (int score, string word, Color color)[] praise =
        {
            (100, "Fabulous", Color.red), (150, "Perfect", Color.green), (200, "Great", Color.blue), (250, "Excellent", Color.yellow),
            (300, "Fantastic", Color.gray), (350, "Magnificent", Color.cyan), (1100, "Wonderful", Color.blue)
        };
        // At each threshold the text and colour appear on the next frame, and isMessage stays true
        // for about 1 s.
        Animator anim = Message.GetComponent<Animator>();
        foreach ((int score, string word, Color color) in praise)
        {
            // Adds only the difference, for example 150 - 100 = 50 at the second step, so the
            // score lands exactly on the threshold.
            Play.Gm.ScoreArtis(score - Play.Gm.score);
            PlayerLoop.RunFrame();
            Assert.Equal(word, Message.text);
            Assert.Equal(color, Message.color);
            Assert.True(anim.GetBool("isMessage"));
            // The score stays at its value: the message still ends after 1 s.
            PlayerLoop.Run(0.95f);
            Assert.True(anim.GetBool("isMessage"));
            PlayerLoop.Run(0.1f);
            Assert.False(anim.GetBool("isMessage"));
        }
        // The message particle effect is still playing after the last step.
        Assert.True(Play.One<MessageAnimScript>().MessageEffect.isPlaying);
    }

    [Fact]
    public void Job19_FrameRate()
    {
        // Both values are first set the other way, so the asserts show that loading the game turns
        // vSync off and sets 60 fps.
        QualitySettings.vSyncCount = 1;
        Application.targetFrameRate = -1;
        Play.Load(2);
        Assert.Equal(0, QualitySettings.vSyncCount);
        Assert.Equal(60, Application.targetFrameRate);
    }

    static void AssertTurned(Quaternion before, Vector3 euler, Quaternion after)
    {
        // Multiplying on the right applies the Euler turn in the object's local space, in one
        // step.
        Quaternion expected = before * Quaternion.Euler(euler.x, euler.y, euler.z);
        Assert.Equal(new[] { expected.x, expected.y, expected.z, expected.w }, new[] { after.x, after.y, after.z, after.w }, (a, b) => System.Math.Abs(a - b) < 1e-5f);
    }

    [Fact]
    public void Job20_SaltDecorTurns()
    {
        Play.Load(2);
        Transform saltObj = Play.Gm.saltObj.transform;
        Transform cylinder = Play.Gm.saltCylinder.transform;
        // The salt objects are shown by hand, so they turn without a game over.
        Play.Gm.salt.SetActive(true);
        Play.Gm.saltObj.SetActive(true);
        Quaternion objBefore = saltObj.rotation;
        Quaternion cylinderBefore = cylinder.rotation;
        PlayerLoop.RunFrame();
        // One 1/60 s frame turns saltObj by 3 degrees about x and the cylinder by 3 degrees about
        // y, and both by -10/60 degrees about z, which is -10 degrees per second.
        AssertTurned(objBefore, new Vector3(3f, 0f, -10f / 60f), saltObj.rotation);
        AssertTurned(cylinderBefore, new Vector3(0f, 3f, -10f / 60f), cylinder.rotation);
    }

    [Fact]
    public void Job21_SlowMotion()
    {
        Play.Load(1);
        // TimeManager is added to a new object in scene 1, away from the game.
        TimeManager time = new GameObject("time").AddComponent<TimeManager>();
        time.DoSlowmotion();
        // Slow motion sets a time scale of 0.05 and scales fixedDeltaTime by the same factor from
        // 0.01666667.
        Assert.Equal(0.05f, Time.timeScale);
        Assert.Equal(0.05f * 0.01666667f, Time.fixedDeltaTime);
        // The time scale climbs back over about 2 s: between 0.4 and 0.7 after 1 s, still below 1
        // at 1.8 s, and 1 at 2 s.
        PlayerLoop.Run(1f);
        Assert.InRange(Time.timeScale, 0.4f, 0.7f);
        PlayerLoop.Run(0.8f);
        Assert.True(Time.timeScale < 1f);
        PlayerLoop.Run(0.2f);
        Assert.Equal(1f, Time.timeScale);

        // EndSlowmotion right after DoSlowmotion restores both values at once.
        time.DoSlowmotion();
        time.EndSlowmotion();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.01666667f, Time.fixedDeltaTime);
    }

    [Fact]
    public void Job22_Meatspawner2ThrowsBonfilesUntilCancelled()
    {
        Play.Load(1);
        GameObject bonfile = GameObject.Prefab("bonfile");
        meatspawner2 spawner = new GameObject("meatspawner2").AddComponent<meatspawner2>();
        // The spawner is wired by hand with one prefab and one spawn point.
        spawner.bonfilePrefab = bonfile;
        spawner.spawnPoints = new[] { new GameObject("point").transform };
        spawner.MeatStart();
        System.Func<int> thrown = () => Object.FindObjectsOfType<GameObject>().Count(go => go.name == "bonfile(Clone)");
        // The first bonfile comes at 1 s and a second by 1.7 s. After cancelling, none is added,
        // the first is gone by 5.05 s and both are gone by 5.7 s.
        PlayerLoop.Run(0.95f);
        Assert.Equal(0, thrown());
        PlayerLoop.Run(0.1f);
        Assert.Equal(1, thrown());
        PlayerLoop.Run(0.65f);
        Assert.Equal(2, thrown());
        spawner.CancelSpawn();
        PlayerLoop.Run(3.35f);
        Assert.Equal(1, thrown());
        PlayerLoop.Run(0.65f);
        Assert.Equal(0, thrown());
    }

    [Fact]
    public void Job23_AdvertisementOnLoadHidesOverAndLogs()
    {
        Play.Load(1);
        GameObject over = new GameObject("over");
        new GameObject("ad").AddComponent<AdvertisementOnLoad>().over = over;
        // After two frames the over object is inactive, and the expected line appears exactly
        // twice in the log as a whole line, allowing a trailing carriage return.
        PlayerLoop.RunFrame();
        PlayerLoop.RunFrame();
        Assert.False(over.activeSelf);
        Assert.Equal(2, Regex.Matches(Play.Log.ToString(), "^aa\r?$", RegexOptions.Multiline).Count);
    }
}
