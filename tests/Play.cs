using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The player's side of the tests: fresh scenes, clicks, swipes and frames, through the start's own calls.</summary>
static class Play
{
    static readonly string prefs = Path.Combine(Path.GetTempPath(), "meat-tests-playerprefs.txt");

    public static StringWriter Log;
    public static StringWriter Errors;

    static Play()
    {
        SceneManager.scenesInBuild.AddRange(Scenes.All);
    }

    /// <summary>A new start of the program: nothing saved, time at 1, nothing logged yet.</summary>
    public static void Fresh()
    {
        File.Delete(prefs);
        PlayerPrefs.path = prefs;
        Time.timeScale = 1f;
        Time.fixedDeltaTime = 1f / 60f;
        Application.quitRequested = false;
        Log = new StringWriter();
        Errors = new StringWriter();
        Console.SetOut(Log);
        Console.SetError(Errors);
    }

    /// <summary>Loads the scene and runs its first frame.</summary>
    public static void Open(int scene)
    {
        SceneManager.LoadScene(scene);
        PlayerLoop.RunFrame();
    }

    public static void Load(int scene)
    {
        Fresh();
        Open(scene);
    }

    public static gamemanagerScript Gm => gamemanagerScript.Instance;

    public static T One<T>() where T : Object => Object.FindObjectsOfType<T>().First();

    public static void Click(string name) => Assert.True(Program.Click(name), "no button " + name);

    /// <summary>Swipes the blade between two world points over 0.1 s.</summary>
    public static void Swipe(Vector3 from, Vector3 to) => Program.Swipe(Camera.main.WorldToScreenPoint(from), Camera.main.WorldToScreenPoint(to));

    public static void RunUntil(Func<bool> done, float seconds)
    {
        for (int i = (int)(seconds * 60); i > 0 && !done(); i--)
        {
            PlayerLoop.RunFrame();
        }
        Assert.True(done(), "not reached in " + seconds + " s");
    }

    /// <summary>The object is still there 0.05 s before the seconds have run, and gone 0.05 s after.</summary>
    public static void RemovedAfter(Object obj, float seconds)
    {
        PlayerLoop.Run(seconds - 0.05f);
        Assert.True(obj != null, "removed too early");
        PlayerLoop.Run(0.1f);
        Assert.True(obj == null, "not removed");
    }

    /// <summary>Missed meats cost no life without the detector.</summary>
    public static void KeepLives() => Object.Destroy(One<DetectorScript>().gameObject);

    /// <summary>A copy of the prefab held still at the point after its launch.</summary>
    public static GameObject Held(GameObject prefab, Vector3 at)
    {
        GameObject copy = Object.Instantiate(prefab, at, Quaternion.identity);
        PlayerLoop.RunFrame();
        Rigidbody2D body = copy.GetComponent<Rigidbody2D>();
        body.gravityScale = 0f;
        body.velocity = new Vector2(0f, 0f);
        body.position = at;
        return copy;
    }

    public static GameObject MeatPrefab => Gm.spawn10.GetComponent<Spawner1>().meatPrefab;

    /// <summary>Cuts a row of that many held meats with one swipe; returns the score it gave.</summary>
    public static int CutRow(int count, GameObject prefab)
    {
        int before = Gm.score;
        for (int i = 0; i < count; i++)
        {
            Held(prefab, new Vector3(i - 3f, 2f, 0f));
        }
        Swipe(new Vector3(-4f, 2f, 0f), new Vector3(4f, 2f, 0f));
        PlayerLoop.Run(0.1f);
        return Gm.score - before;
    }
}
