using UnityEngine;

public class BtnShuffle : MonoBehaviour {

    bool shufflemode;
    int c;
    int scoreC;

    BolasSpawner bolasSpawner;

    GameObject bolasSpawnerGO;
    
    public static BtnShuffle Instancia { get; set; }

    // Use this for initialization
    void Start () {
        Instancia = this;

        bolasSpawnerGO = GameObject.Find("Managers");
        bolasSpawner = (BolasSpawner)bolasSpawnerGO.GetComponent(typeof(BolasSpawner));

    }
	
	// Update is called once per frame
	void Update () {
        if (shufflemode)
        {
            // Each theme is applied every frame for 300 frames, then a new one from 1 to 7 is
            // chosen and applied on the next frame. At 60 fps that is about 5 seconds.
            if (scoreC < 300)
            {
                ColorManager.Instancia.cambiarTema(c);
                scoreC++;

            }
            else
            {
                c = UnityEngine.Random.Range(1, 8);
                scoreC = 0;

            }
        }
	}

    public bool SHUFFLE { get { return shufflemode; } set { shufflemode = value; } }

    public void shuffleMode(bool activar)
    {
        if (activar)
        {
            // The upper bound 8 is exclusive, so themes 1 to 7. scoreC is not reset here, so the
            // first theme can last fewer than 300 frames.
            c = UnityEngine.Random.Range(1, 8);
            ColorManager.Instancia.cambiarTema(c);
            shufflemode = true;

            // This is reported on every activation, and it only reaches the platform when the user
            // is signed in.
            AchievementsManager.Instancia.Logros(6);

            ScoreManager.Instancia.Score = 0;

            GameState.ChangeState(GameState.States.Running);
            bolasSpawner.Spawn();
        }
        else
        {
            shufflemode = false;
        }
    }

}
