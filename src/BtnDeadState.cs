/*
 * Handles the buttons shown after a death, chosen by the estate argument: 0 returns to the menu, 1
 * starts a new run, and any other value does nothing. Before returning to the menu, shuffle mode
 * is turned off and theme 1 is applied if shuffle was on. A new run sets the state to Running,
 * zeroes the score and spawns the first ball.
 */
using UnityEngine;

public class BtnDeadState : MonoBehaviour {

    BolasSpawner bolasSpawner;
    ScoreManager scoreManager;

    GameObject bolasSpawnerGO;
    GameObject scoreManagerGO;

    // Use this for initialization
    void Start()
    {

        bolasSpawnerGO = GameObject.Find("Managers");
        bolasSpawner = (BolasSpawner)bolasSpawnerGO.GetComponent(typeof(BolasSpawner));

        scoreManagerGO = GameObject.Find("Managers");
        scoreManager = (ScoreManager)scoreManagerGO.GetComponent(typeof(ScoreManager));
    }

    public void cambiarEstado(int estate)
    {
        if(estate == 0)
        {
            if(BtnShuffle.Instancia.SHUFFLE)
            {
                BtnShuffle.Instancia.shuffleMode(false);
                ColorManager.Instancia.cambiarTema(1);
                
                GameState.ChangeState(GameState.States.Menu);
            }
            else
            {
                
                GameState.ChangeState(GameState.States.Menu);
            }
            
        }
        else if(estate == 1)
        {
            // The state must be Running before Spawn, because balls only trigger further spawns
            // while the game is running.
            GameState.ChangeState(GameState.States.Running);
            scoreManager.Score = 0;
            bolasSpawner.Spawn();
        }
    }

    // Update is called once per frame
    void Update () {
		
	}

    
}
