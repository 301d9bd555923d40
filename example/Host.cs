// The Unity player's part, no part of the game: lays out the objects the game's scripts expect, as
// the game's scene would, runs frames on the stand-in engine and turns typed commands into touches
// and button clicks. Start: dotnet run --project example
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
    /// <summary>
    /// Made in the order Rojo, Gris, Negro, all at the same spot. Status and the tests read their
    /// left-to-right order from x alone, so this array's order never changes.
    /// </summary>
    public GameObject[] bars;
    Text scoreText;
    BtnShuffle btnShuffle;
    BtnDeadState btnDeadState;
    AchievementsManager achievementsManager;

    // From an empty scene, as a fresh launch, to the game on its menu after its first frame.
    public static Host Layout()
    {
        // The scene, the touches, the sign-in and GameState are all static, so each is reset here.
        // Without this, a second Layout in one process would keep the first run's objects.
        Scene.Clear();
        GameState.State = GameState.States.Menu;
        Screen.width = 1080;
        // With the camera's orthographicSize of 5, one pixel is 10/1920 world units and pixel
        // (540, 960) is world (0, 0). A tap at (100, 960) lands at x = (100 − 540) × 10/1920 ≈
        // −2.29.
        Screen.height = 1920;
        var host = new Host();

        var managers = new GameObject("Managers");
        var spawner = managers.AddComponent<BolasSpawner>();
        host.scoreText = new GameObject("Score").AddComponent<Text>();
        // Hidden until the game shows it, and Status adds the score only while it is enabled.
        host.scoreText.enabled = false;
        managers.AddComponent<ScoreManager>().scoreText = host.scoreText;
        var colors = managers.AddComponent<ColorManager>();
        managers.AddComponent<AdsManager>();
        host.achievementsManager = managers.AddComponent<AchievementsManager>();
        managers.AddComponent<SoundManager>().efxSource = managers.AddComponent<AudioSource>();

        // Blank placeholders for the three materials, in theme 1's colours.
        spawner.Rojo = colors.Rojo = new Material { name = "Rojo" };
        spawner.Gris = colors.Gris = new Material { name = "Gris" };
        spawner.Negro = colors.Negro = new Material { name = "Negro" };
        colors.cambiarTema(1);

        var barras = new GameObject("Barras").AddComponent<Barras>();
        // One box per material, each 1.5 by 0.5 at (0, −3), rendered with that shared material so
        // a theme change recolours it.
        host.bars = new[] { colors.Rojo, colors.Gris, colors.Negro }.Select(m => Box("Barra" + m.name, 0, -3, 0, 1.5f, 0.5f, m)).ToArray();
        barras.barraA = host.bars[0];
        barras.barraB = host.bars[1];
        barras.barraC = host.bars[2];
        barras.soundChangeBar = new AudioClip { name = "cambiarBarra" };

        // The ball prefab: not in the scene, the spawner copies it.
        spawner.Bola = Box("Bola", 0, 0, 0, 0.5f, 0.5f, colors.Gris);
        // The GameObject constructor put it in the scene. Taking it out keeps it from frames,
        // physics, raycasts and FindWithTag, and because Bolas is added after this, the prefab's
        // script gets no Awake.
        Scene.objects.Remove(spawner.Bola);
        // Status counts balls by this tag, and Instantiate copies it to each new ball.
        spawner.Bola.tag = "gris";
        var bolas = spawner.Bola.AddComponent<Bolas>();
        bolas.sonidoColBien = new AudioClip { name = "colBien" };
        bolas.sonidoColMal = new AudioClip { name = "colMal" };
        spawner.spawnPoint = new GameObject("spawnPoint").transform;
        spawner.spawnPoint.position = new Vector3(0.43f, 4, 0);

        // It has no renderer, and as a trigger it gets OnTriggerEnter rather than OnCollisionEnter
        // from whatever it meets.
        var limite = Box("Limite", 0.43f, 2, 0, 6, 0.2f, null);
        limite.tag = "limite";
        limite.GetComponent<BoxCollider>().isTrigger = true;

        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>().orthographicSize = 5;
        camera.AddComponent<TouchInput>();

        // At the screen's centre, in front of the balls' plane, so that no ball meets it.
        Box("BtnPlay", 0, 0, -1, 2, 1, null).AddComponent<BtnPlay>();
        host.btnShuffle = new GameObject("BtnShuffle").AddComponent<BtnShuffle>();
        host.btnDeadState = new GameObject("BtnDeadState").AddComponent<BtnDeadState>();

        // The first frame runs every script's Start, where the shown managers set their Instancia
        // or instance fields that the commands rely on, and then Update.
        Scene.Frame();
        return host;
    }

    static GameObject Box(string name, float x, float y, float z, float width, float height, Material material)
    {
        var box = new GameObject(name);
        box.transform.position = new Vector3(x, y, z);
        box.AddComponent<BoxCollider>().size = new Vector3(width, height, 0.5f);
        if (material != null) box.AddComponent<Renderer>().material = material;
        return box;
    }

    public string Status()
    {
        var score = scoreText.enabled ? " | score " + scoreText.text : "";
        var order = bars.OrderBy(b => b.transform.position.x).Select(b => b.GetComponent<Renderer>().material.name);
        // Example: "Menu | bars Gris Rojo Negro | balls 0", with " | score N" after the state only
        // once the score shows.
        return $"{GameState.State}{score} | bars {string.Join(" ", order)} | balls {Scene.objects.Count(g => g.tag == "gris")}";
    }

    public string Command(string line)
    {
        // Extra spaces are dropped. An empty line gives no first word and falls to the usage text.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            // A tap takes two frames, Began then Ended, because each frame ends by clearing the
            // touches. Wrong argument counts or non-numbers fall to the usage text.
            case "tap" when words.Length == 3 && int.TryParse(words[1], out var x) && int.TryParse(words[2], out var y):
                Touch(x, y, TouchPhase.Began);
                Touch(x, y, TouchPhase.Ended);
                break;
            case "run" when words.Length == 2 && int.TryParse(words[1], out var frames):
                // A zero or negative N runs no frame but still returns the status.
                for (int i = 0; i < frames; i++) Scene.Frame();
                break;
            // These four commands call the buttons' methods directly, without a touch.
            case "shuffle": btnShuffle.shuffleMode(true); break;
            case "logros": achievementsManager.mostrarLogros(); break;
            case "menu": btnDeadState.cambiarEstado(0); break;
            case "retry": btnDeadState.cambiarEstado(1); break;
            default: return "usage: tap X Y | run N | shuffle | logros | menu | retry";
        }
        return Status();
    }

    static void Touch(int x, int y, TouchPhase phase)
    {
        // Only this one touch is set, and Frame clears it at the end, so the next frame has none.
        Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
        Scene.Frame();
    }

    static void Main()
    {
        var host = Layout();
        Console.WriteLine(host.Status());
        // Each line's reply is printed until the input ends.
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(host.Command(line));
    }
}
