/*
 * Checks, one branch at a time, the rules the jobs rest on: which group RandomSpawner starts by
 * score and after game over, combo extras by cut count, advertisement timing through the saved
 * artis value, when the saved score changes, life clamping, praise messages, pausing and the
 * cutting speed. It reuses the Play and PlayerLoop helpers and the helpers in JobTests. NewGame,
 * CutDynamite and LoseLastLife build games that end in a known way.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The rules and branches that the jobs rest on, related cases grouped.</summary>
public class RuleTests
{
    [Fact]
    public void RandomSpawnerKeepsTheFirstGroupUpToNinePointsAndStartsNoneAfterGameOver()
    {
        // Nine points still keeps the first group: after 10 s only spawn10 and spawn11 throw, and
        // after life reaches 0 no group throws at all.
        Play.Load(2);
        Play.KeepLives();
        Play.Gm.ScoreArtis(9);
        PlayerLoop.Run(10f);
        Assert.Equal(new[] { 10, 11 }, JobTests.SpawnersThatThrow(2.1f));

        // Setting the static life to 0 triggers game over without any missed meat.
        gamemanagerScript.life = 0;
        PlayerLoop.Run(7.5f);
        Assert.Empty(JobTests.SpawnersThatThrow(2.5f));
    }

    [Fact]
    public void ComboGivesMoreOnlyForThreeToSixMeats()
    {
        // Each pair is a cut count and its combo extra: 4 gives 20, 5 gives 30 and 6 gives 50,
        // while 2 and 7 give none.
        foreach ((int count, int more) in new[] { (2, 0), (4, 20), (5, 30), (6, 50), (7, 0) })
        {
            Play.Load(2);
            BladeScript blade = Play.One<BladeScript>();
            Assert.Equal(count + more, Play.CutRow(count, Play.MeatPrefab));
            GameObject[] combos = { blade.Combo3, blade.Combo4, blade.Combo5, blade.Combo6 };
            // Only combos[count - 3] is active; where there is no extra the active list must be
            // empty, and the index is never used for 2 or 7.
            Assert.Equal(more > 0 ? new[] { combos[count - 3] } : new GameObject[0], combos.Where(c => c.activeSelf));
        }
    }

    static int Artis => PlayerPrefs.GetInt("artis");

    /// A new game without random dynamite, so that only the test's own game overs count.
    static void NewGame()
    {
        // Restart and one frame let the new game's objects exist before its bomb spawner is
        // destroyed.
        Play.Gm.Restart();
        PlayerLoop.RunFrame();
        Object.Destroy(Play.One<BombSpawnerScript>().gameObject);
    }

    static void CutDynamite()
    {
        Play.Held(Play.One<BombSpawnerScript>().bombPrefab, new Vector3(0f, 2f, 0f));
        Play.Swipe(new Vector3(-2f, 2f, 0f), new Vector3(2f, 2f, 0f));
    }

    static void LoseLastLife()
    {
        // With one life left, the next missed meat ends the game; waits up to 5 s.
        gamemanagerScript.life = 1;
        Play.RunUntil(() => gamemanagerScript.life <= 0, 5f);
    }

    [Fact]
    public void EverySecondGameOverShowsAnAdvertisementWhateverEndedIt()
    {
        // From fresh prefs artis flips on each game over, 1, 0, 1, 0. Only a flip to 0 shows an
        // ad: about 8 s after a lost life and 1 s after a cut dynamite.
        Play.Fresh();
        Play.Open(2);
        int ads = Advertisement.shown;
        CutDynamite();
        // Removing the bomb spawner keeps random dynamite out of the later counts.
        Object.Destroy(Play.One<BombSpawnerScript>().gameObject);
        Assert.Equal(1, Artis);
        PlayerLoop.Run(2f);
        Assert.Equal(ads, Advertisement.shown);

        NewGame();
        LoseLastLife();
        Assert.Equal(0, Artis);
        PlayerLoop.Run(7.9f);
        Assert.Equal(ads, Advertisement.shown);
        PlayerLoop.Run(0.2f);
        Assert.Equal(ads + 1, Advertisement.shown);

        NewGame();
        LoseLastLife();
        Assert.Equal(1, Artis);
        NewGame();
        CutDynamite();
        Assert.Equal(0, Artis);
        PlayerLoop.Run(0.9f);
        Assert.Equal(ads + 1, Advertisement.shown);
        PlayerLoop.Run(0.1f);
        Assert.Equal(ads + 2, Advertisement.shown);
    }

    [Fact]
    public void SavedScoreRisesOnlyWhenBeaten()
    {
        Play.Fresh();
        // With a saved 5, reaching 3 leaves the save and the display at 5, reaching 6 saves 6 at
        // once, and a new game scoring 1 keeps 6.
        PlayerPrefs.SetInt("Score", 5);
        Play.Open(2);
        Play.Gm.ScoreArtis(3);
        PlayerLoop.RunFrame();
        Assert.Equal(5, PlayerPrefs.GetInt("Score"));
        Assert.Equal("5", Play.Gm.highscoreText.text);
        Play.Gm.ScoreArtis(3);
        Assert.Equal(6, PlayerPrefs.GetInt("Score"));

        Play.Open(2);
        Play.Gm.ScoreArtis(1);
        Assert.Equal(6, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void LivesAreClampedCountedAsLostAndEndTheGameOnce()
    {
        Play.Load(2);
        gamemanagerScript gm = Play.Gm;
        // A life above 3 is clamped to 3 within one frame, with no marker shown; with one life
        // left, two markers show.
        gamemanagerScript.life = 5;
        PlayerLoop.RunFrame();
        Assert.Equal(3, gamemanagerScript.life);
        Assert.False(gm.life1.activeSelf || gm.life2.activeSelf || gm.life3.activeSelf);

        gamemanagerScript.life = 1;
        PlayerLoop.RunFrame();
        Assert.True(gm.life1.activeSelf && gm.life2.activeSelf && !gm.life3.activeSelf);

        // A bonus meat in the detector costs the last life.
        Play.Held(Play.Gm.spawn104.GetComponent<Spawner34>().meatPrefab, new Vector3(0f, -8.2f, 0f)).GetComponent<Rigidbody2D>().velocity = new Vector2(0f, -5f);
        // The bonus starts at y -8.2 falling at 5 units per second, so it reaches the detector
        // within 0.2 s.
        PlayerLoop.Run(0.2f);
        Assert.Equal(0, gamemanagerScript.life);
        Assert.True(gm.life1.activeSelf && gm.life2.activeSelf && gm.life3.activeSelf);
        // The salt bonus appears within 1.5 s of the loss and is gone 5.2 s later.
        PlayerLoop.Run(1.5f);
        Assert.True(gm.salt.activeSelf);
        PlayerLoop.Run(5.2f);
        Assert.False(gm.salt.activeSelf);
    }

    [Fact]
    public void WonderfulEndsTheScoresItSharesAndNoScoreBetweenStepsShowsAMessage()
    {
        Play.Load(2);
        Play.KeepLives();
        Animator anim = JobTests.Message.GetComponent<Animator>();
        // 400, 800 and 950 all show Wonderful in blue; a further step of 25, to 975, starts no
        // message, and the old text stays after the message ends.
        foreach (int score in new[] { 400, 800, 950 })
        {
            Play.Gm.ScoreArtis(score - Play.Gm.score);
            PlayerLoop.RunFrame();
            Assert.Equal("Wonderful", JobTests.Message.text);
            Assert.Equal(Color.blue, JobTests.Message.color);
        }
        Play.Gm.ScoreArtis(25);
        PlayerLoop.Run(1.1f);
        Assert.False(anim.GetBool("isMessage"));
        Assert.Equal("Wonderful", JobTests.Message.text);
    }

    [Fact]
    public void PausedTimeMovesNothingThrowsNothingAndRemovesNothing()
    {
        Play.Load(2);
        Play.KeepLives();
        // At 1.2 s the first group's throws exist, and 5 s of pause keeps the same objects in the
        // same place.
        PlayerLoop.Run(1.2f);
        meat4Script[] thrown = Object.FindObjectsOfType<meat4Script>();
        Play.Click("pauseBtn");
        Vector3 at = thrown[0].transform.position;
        PlayerLoop.Run(5f);
        Assert.Equal(thrown, Object.FindObjectsOfType<meat4Script>());
        Assert.Equal(at, thrown[0].transform.position);

        Play.Click("continue");
        // By the end of the continue click they have moved; 3.9 s later the first are removed and
        // newer throws exist.
        Assert.NotEqual(at, thrown[0].transform.position);
        PlayerLoop.Run(3.9f);
        Assert.True(thrown[0] == null);
        Assert.True(Object.FindObjectsOfType<meat4Script>().Length > 1);
    }

    [Fact]
    public void ASwipeTooSlowForMinCuttingVelocityCutsNothing()
    {
        Play.Load(2);
        GameObject meat = Play.Held(Play.MeatPrefab, new Vector3(0f, 2f, 0f));
        // A swipe of only 0.3 units across the meat is too slow to cut, so the meat stays and the
        // score is 0.
        Play.Swipe(new Vector3(-0.15f, 2f, 0f), new Vector3(0.15f, 2f, 0f));
        Assert.True(meat != null);
        Assert.Equal(0, Play.Gm.score);
    }
}
