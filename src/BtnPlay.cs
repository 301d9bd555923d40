/*
 * Starts a normal game from the menu. A touch on the button clears shuffle mode, sets the state to
 * Running and spawns the first ball.
 */
using UnityEngine;

public class BtnPlay : MonoBehaviour {

    BolasSpawner bolasSpawner;

    GameObject bolasSpawnerGO;

    // Use this for initialization
    void Start() {
        bolasSpawnerGO = GameObject.Find("Managers");
        bolasSpawner = (BolasSpawner)bolasSpawnerGO.GetComponent(typeof(BolasSpawner));

    }

    // Update is called once per frame
    void Update () {
		
	}

    void OnTouchDown()
    {
        print("plaay");
        
        // Clearing shuffle mode keeps theme cycling off for a plain game. The other touch handlers
        // below are empty.
        BtnShuffle.Instancia.shuffleMode(false);
        GameState.ChangeState(GameState.States.Running);

        bolasSpawner.Spawn();
        
        
    }

    void OnTouchUP()
    {
        
    }

    void OnTouchStay()
    {
        
    }

    void OnTouchExit()
    {
        
    }


}
