/*
 * Builds each scene's objects in code, adding components and filling their fields and button
 * listeners by hand. All holds the builders by scene index. Game first calls MakePrefabs, whose
 * prefabs stay in static fields and are reused by later builds. It then places the camera, the
 * manager, the spawners, the blade, the detector and the bomb spawner. The spawners are wired by
 * reflection, matching the id list to SpawnerN types and to the manager's spawn fields by name.
 * Make, Click, Label, Sound and Clip are the small builders that every scene shares.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The three scenes, built in code with the fields their inspector set, in the order of the build's scene
/// list: 0 the menu, 1 how to play, 2 the game. Art is missing: an object that no script needs more of is a
/// blank GameObject, and each sound a blank clip with a name.
/// </summary>
public static class Scenes
{
    public static readonly Action[] All = { Menu, HowToPlay, Game };

    /// The spawner objects in the order gamemanagerScript.Start lists them; spawn10 has Spawner1, spawn104 Spawner34.
    static readonly int[] spawnerIds = { 10, 11, 20, 21, 22, 30, 31, 32, 40, 41, 42, 43, 50, 51, 52, 53, 54, 60, 61, 70, 71, 72, 73, 74, 80, 81, 90, 91, 92, 100, 101, 102, 103, 104 };

    /// <summary>
    /// Shared by every Game build; MakePrefabs treats a non-null meatPrefab as the sign that all
    /// four are already made.
    /// </summary>
    static GameObject meatPrefab;
    static GameObject bonusPrefab;
    static GameObject dynamitePrefab;
    static GameObject bladeTrailPrefab;

    static void Menu()
    {
        Make("Main Camera", null).AddComponent<Camera>().gameObject.tag = "MainCamera";

        UIManager ui = Make("UIManager", null).AddComponent<UIManager>();
        ui.tava = Make("tava", null);
        ui.duman = Make("duman", null);
        ui.gaz = Make("gaz", null);
        ui.ocak = Make("ocak", null);
        ui.bgSounds = Sound(ui.gameObject, "bgSounds");
        ui.HighScoreOpening = Label("HighScoreOpening", null);

        GameObject settings = Make("settings", null);
        Animator settingsAnim = settings.AddComponent<Animator>();
        GameObject info = Make("info", null);
        Animator infoAnim = info.AddComponent<Animator>();

        ui.playbtn = Click("playbtn", null, ui.PlayButton);
        // The lambda captures settingsAnim, so the button hands UIManager the settings panel's own
        // Animator rather than one it looks up.
        ui.settingsbtn = Click("settingsbtn", null, () => ui.EnableBoolAnimator(settingsAnim));
        ui.soundsOn = Click("soundsOn", settings.transform, ui.SoundOn);
        ui.soundsOff = Click("soundsOff", settings.transform, ui.SoundOff);
        Click("infobtn", settings.transform, () => ui.EnableInfoBoolAnimator(infoAnim));
        Click("settingsClose", settings.transform, () => ui.DisaleBoolAnimator(settingsAnim));
        Click("infoClose", info.transform, () => ui.DisaleInfoBoolAnimator(infoAnim));
    }

    static void HowToPlay()
    {
        Preparing preparing = Make("Preparing", null).AddComponent<Preparing>();
        preparing.FirstPanel = Make("FirstPanel", null);
        preparing.SecondPanel = Make("SecondPanel", null);
        Click("next", preparing.FirstPanel.transform, preparing.HowToPlayFirstSkip);
        Click("skip", preparing.SecondPanel.transform, preparing.HowToPlaySecondSkip);
    }

    static void Game()
    {
        // This must come first, because the spawner, blade and bomb fields below read the static
        // prefabs; on a second Game build it returns at once and the same prefabs are reused.
        MakePrefabs();

        // The view is 10 units high around (0, 0); what is thrown starts just below it.
        GameObject cam = Make("Main Camera", null);
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0f, 0f, -10f);
        // orthographicSize is half the view height, so y runs from -5 to 5 and the spawn heights
        // -5.5 and -7.5 lie out of sight.
        cam.AddComponent<Camera>().orthographicSize = 5f;
        cam.AddComponent<FpsScript>();

        gamemanagerScript gm = Make("gamemanager", null).AddComponent<gamemanagerScript>();
        gm.cameraShake = cam.AddComponent<shake>();
        gm.saltEffect = Sound(gm.gameObject, "saltEffect");

        // Every other spawner sits lower, so that two meats thrown at once fly and land apart.
        for (int i = 0; i < spawnerIds.Length; i++)
        {
            GameObject spawner = Make("spawn" + spawnerIds[i], null);
            // Even i gives -5.5 and odd i gives -7.5: spawn10 (i 0) sits at -5.5, spawn11 (i 1) at
            // -7.5 and spawn104 (i 33) at -7.5.
            spawner.transform.position = new Vector3(0f, i % 2 == 0 ? -5.5f : -7.5f, 0f);
            // The type is looked up by bare name, so each SpawnerN must be a class in this
            // assembly with no namespace; an unknown name gives null from Type.GetType, and
            // AddComponent then fails.
            Component script = spawner.AddComponent(Type.GetType("Spawner" + (i + 1)));
            // Only the last spawner, spawn104 with Spawner34, throws the bonus prefab; the other
            // 33 throw meat. Both fields are found by name, so they must stay public instance
            // fields with exactly these names, or GetField gives null and SetValue throws.
            script.GetType().GetField("meatPrefab").SetValue(script, i == spawnerIds.Length - 1 ? bonusPrefab : meatPrefab);
            script.GetType().GetField("spawnPoints").SetValue(script, SpawnPoints(spawner));
            typeof(gamemanagerScript).GetField("spawn" + spawnerIds[i]).SetValue(gm, spawner);
        }

        gm.pauseBtn = Click("pauseBtn", null, gm.Pause);
        gm.pausedCanvas = Make("pausedCanvas", null);
        Click("continue", gm.pausedCanvas.transform, gm.Continue);
        Click("restart", gm.pausedCanvas.transform, gm.Restart);
        Click("menu", gm.pausedCanvas.transform, gm.MainMenu);
        gm.GOMenu = Make("GOMenu", null);
        gm.GOScore = Label("GOScore", gm.GOMenu.transform);
        Click("goRestart", gm.GOMenu.transform, gm.Restart);
        Click("goMenu", gm.GOMenu.transform, gm.MainMenu);
        gm.scoreText = Label("scoreText", null);
        gm.scoreText.text = "0";
        gm.highscoreText = Label("highscoreText", null);
        gm.life1 = Make("life1", null);
        gm.life2 = Make("life2", null);
        gm.life3 = Make("life3", null);

        gm.salt = Make("salt", null);
        gm.saltLight = Make("saltLight", null);
        gm.gameLight = Make("gameLight", null);
        gm.saltObj = Make("saltObj", null);
        gm.saltObj.AddComponent<ObjectRotation>();
        gm.saltCylinder = Make("saltCylinder", gm.salt.transform);
        gm.saltCylinder.AddComponent<ObjectRotation2>();
        gm.TapSalt = Make("TapSalt", null);
        Sound(gm.TapSalt, "TapSalt");
        TapEffectScript tap = gm.TapSalt.AddComponent<TapEffectScript>();
        tap.TapEffect = Clip("TapEffect");
        Button tapButton = gm.TapSalt.AddComponent<Button>();
        // Both listeners run on one click, in the order they were added: gm.Tapit first, then
        // tap.Tapping.
        tapButton.onClick.AddListener(gm.Tapit);
        tapButton.onClick.AddListener(tap.Tapping);

        GameObject blade = Make("blade", null);
        blade.tag = "blade";
        // Zero gravity keeps the blade's body from falling in the physics step, which pulls every
        // Rigidbody2D down by 9.81 times its gravityScale.
        blade.AddComponent<Rigidbody2D>().gravityScale = 0f;
        CircleCollider2D edge = blade.AddComponent<CircleCollider2D>();
        edge.radius = 0.5f;
        // The collider starts disabled, so the blade touches nothing until some code enables it.
        edge.enabled = false;
        blade.AddComponent<AudioSource>();
        BladeScript bladeScript = blade.AddComponent<BladeScript>();
        bladeScript.bladeTrailPrefab = bladeTrailPrefab;
        bladeScript.Combo3 = Make("Combo3", null);
        bladeScript.Combo4 = Make("Combo4", null);
        bladeScript.Combo5 = Make("Combo5", null);
        bladeScript.Combo6 = Make("Combo6", null);
        bladeScript.whooshEffect = Clip("whooshEffect");
        gm.BladeEnable = blade;

        GameObject message = Make("Message", null);
        message.AddComponent<Text>();
        message.AddComponent<Animator>();
        message.AddComponent<MessageAnimScript>().MessageEffect = Sound(message, "MessageEffect");

        // Across the bottom, below the spawn points.
        GameObject detector = Make("detector", null);
        // The box spans x -20 to 20 and y -10 to -9, below the lowest spawn height of -7.5, so
        // only objects falling past the bottom reach it.
        detector.transform.position = new Vector3(0f, -9.5f, 0f);
        detector.AddComponent<BoxCollider2D>().size = new Vector2(40f, 1f);
        detector.AddComponent<DetectorScript>();

        GameObject bombSpawner = Make("bombSpawner", null);
        bombSpawner.transform.position = new Vector3(0f, -5.5f, 0f);
        BombSpawnerScript bombs = bombSpawner.AddComponent<BombSpawnerScript>();
        bombs.bombPrefab = dynamitePrefab;
        bombs.spawnPoints = SpawnPoints(bombSpawner);
        bombs.minDelay = 3f;
        bombs.maxDelay = 6f;
    }

    /// The prefabs are made once; they stay outside the scenes.
    static void MakePrefabs()
    {
        if (meatPrefab != null)
        {
            return;
        }
        GameObject cut = GameObject.Prefab("biftekkesik");
        cut.AddComponent<Rigidbody2D>();
        cut.AddComponent<AudioSource>();
        cut.AddComponent<CrumbleAudio>().whooshEffect = Clip("crumble");
        ParticleSystem slice = GameObject.Prefab("sliceEffect").AddComponent<ParticleSystem>();
        ParticleSystem slice2 = GameObject.Prefab("sliceEffect2").AddComponent<ParticleSystem>();
        meatPrefab = Meat("meat", "et", cut, slice, slice2);
        // Bonus differs from meat only in name and tag (bonus against et); its components and
        // shared pieces are the same.
        bonusPrefab = Meat("bonus", "bonus", cut, slice, slice2);

        dynamitePrefab = GameObject.Prefab("dynamite");
        dynamitePrefab.tag = "dynamite";
        dynamitePrefab.AddComponent<Rigidbody2D>();
        dynamitePrefab.AddComponent<CircleCollider2D>().radius = 0.5f;
        dynamitePrefab.AddComponent<AudioSource>();
        DynamiteSpawner dynamite = dynamitePrefab.AddComponent<DynamiteSpawner>();
        // explosion is a child of the dynamite prefab, so each Instantiate copies it along, and
        // the copy's explosion field points at the copy's own child.
        dynamite.explosion = Make("explosion", dynamitePrefab.transform).AddComponent<ParticleSystem>();
        dynamite.fuseEffect = Clip("fuseEffect");
        dynamite.boomEffect = Clip("boomEffect");

        bladeTrailPrefab = GameObject.Prefab("bladeTrail");
        bladeTrailPrefab.AddComponent<AudioSource>();
        bladeTrailPrefab.AddComponent<WhooshFX>().whooshEffect = Clip("whooshEffect");
    }

    static GameObject Meat(string name, string tag, GameObject cut, ParticleSystem slice, ParticleSystem slice2)
    {
        GameObject meat = GameObject.Prefab(name);
        meat.tag = tag;
        meat.AddComponent<Rigidbody2D>();
        meat.AddComponent<CircleCollider2D>().radius = 0.5f;
        meat.AddComponent<AudioSource>();
        meat4Script script = meat.AddComponent<meat4Script>();
        script.biftekkesikPrefab = cut;
        script.sliceEffect = slice;
        script.sliceEffect2 = slice2;
        script.whooshEffect = Clip("whooshEffect");
        return meat;
    }

    /// Two points either side of the spawner, each turned a little towards the middle, so that what is
    /// thrown rises into view and falls back.
    static Transform[] SpawnPoints(GameObject spawner)
    {
        Transform left = Make("spawnPoint1", spawner.transform).transform;
        left.localPosition = new Vector3(-1f, 0f, 0f);
        // A +6 degree z turn tips up to about (-0.10, 0.99), towards -x, so the right point at x 1
        // gets +6 and the left point at x -1 gets -6, both aiming inwards. Setting rotation acts
        // as local here only because the spawner itself is not rotated.
        left.rotation = Quaternion.Euler(0f, 0f, -6f);
        Transform right = Make("spawnPoint2", spawner.transform).transform;
        right.localPosition = new Vector3(1f, 0f, 0f);
        right.rotation = Quaternion.Euler(0f, 0f, 6f);
        return new[] { left, right };
    }

    static GameObject Make(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        // SetParent keeps the world position, so a new child stays at the world origin: under a
        // parent at y -5.5 its localPosition becomes (0, 5.5, 0) until it is set.
        go.transform.SetParent(parent);
        return go;
    }

    static GameObject Click(string name, Transform parent, UnityAction call)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<Button>().onClick.AddListener(call);
        return go;
    }

    static Text Label(string name, Transform parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    static AudioSource Sound(GameObject go, string clip)
    {
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = Clip(clip);
        return source;
    }

    static AudioClip Clip(string name)
    {
        // A one-sample, one-channel clip at 44100 Hz, not streamed; every call makes a new clip,
        // even for a repeated name.
        return AudioClip.Create(name, 1, 1, 44100, false);
    }
}
