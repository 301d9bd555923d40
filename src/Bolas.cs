/*
 * Drives one falling ball that moves down faster every frame until its collision decides the
 * round. Hitting an object with the same shared material adds a point, while a mismatch counts a
 * death for the ads and sets the state to Dead. Either way the ball is destroyed. The next ball
 * spawns only when a ball enters the trigger tagged limite while the game is running.
 */
using UnityEngine;

public class Bolas : MonoBehaviour
{

    public float velocidad;
    public float incremento;

    GameObject bolasSpawnerGO;
    GameObject scoreManagerGO;
    GameObject colorManagerGO;
    GameObject adsmanagerGO;
    AdsManager adsmanager;

    BolasSpawner bolasSpawner;
    ColorManager colorManager;
    ScoreManager scoreManager;

    public AudioClip sonidoColBien;
    public AudioClip sonidoColMal;

    // Use this for initialization
    void Start()
    {
        velocidad = 0;
        incremento = 0.075f;
        
        // All four managers sit on the one object named Managers, so the same lookup is repeated.
        // If that object is missing, GetComponent is called on null and throws.
        bolasSpawnerGO = GameObject.Find("Managers");
        bolasSpawner = (BolasSpawner)bolasSpawnerGO.GetComponent(typeof(BolasSpawner));

        scoreManagerGO = GameObject.Find("Managers");
        scoreManager = (ScoreManager)scoreManagerGO.GetComponent(typeof(ScoreManager));

        colorManagerGO = GameObject.Find("Managers");
        colorManager = (ColorManager)colorManagerGO.GetComponent(typeof(ColorManager));

        adsmanagerGO = GameObject.Find("Managers");
        adsmanager = (AdsManager)adsmanagerGO.GetComponent(typeof(AdsManager));
    }

    // Update is called once per frame
    void Update()
    {

        gameObject.transform.Translate(Vector2.down * velocidad * Time.deltaTime);
        // Speed grows by incremento per frame, not per second. Example: after 60 frames, velocidad
        // is 60 × 0.075 = 4.5.
        velocidad += incremento;

        if (GameState.IsDead)
        {
            scoreManager.showScore(false);
            velocidad = 0;
            Destroy(GameObject.FindWithTag("gris"));
        }
    }


    void OnCollisionEnter(Collision other)
    {

        // sharedMaterial is compared by reference, so both renderers must hold the same Material
        // object for a match.
        if (gameObject.GetComponent<Renderer>().sharedMaterial == other.gameObject.GetComponent<Renderer>().sharedMaterial)
        {
            SoundManager.instance.PlaySingle(sonidoColBien);
            scoreManager.Score++;
            scoreManager.showScore(true);
        }
        else
        {
            adsmanager.Muertes++;
            print("cmuertes"+adsmanager.Muertes.ToString());
            SoundManager.instance.PlaySingle(sonidoColMal);
            GameState.ChangeState(GameState.States.Dead);
        }

        scoreManager.limiteUp();
        Destroy(gameObject);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "limite")
        {
            if (GameState.IsRunning)
            {
                bolasSpawner.Spawn();
            }
        }
    }
}
