using UnityEngine;

public class BtnShuffle : MonoBehaviour {

    bool shufflemode;
    int tema;
    int framesTema;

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
            if (framesTema < 300)
            {
                ColorManager.Instancia.cambiarTema(tema);
                framesTema++;

            }
            else
            {
                tema = UnityEngine.Random.Range(1, 8);
                framesTema = 0;

            }
        }
	}

    public bool SHUFFLE { get { return shufflemode; } set { shufflemode = value; } }

    public void shuffleMode(bool activar)
    {
        if (activar)
        {
            // The upper bound 8 is exclusive, so themes 1 to 7. framesTema is not reset here, so
            // the first theme can last fewer than 300 frames.
            tema = UnityEngine.Random.Range(1, 8);
            ColorManager.Instancia.cambiarTema(tema);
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
