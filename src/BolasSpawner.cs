using UnityEngine;

/// <summary>
/// Creates one falling ball at spawnPoint. BtnPlay, BtnShuffle, BtnDeadState and each passing ball
/// call Spawn.
/// </summary>
public class BolasSpawner : MonoBehaviour {
    private int c;

    GameObject scoreManagerGO;
    ScoreManager scoreManager;

    public GameObject Bola;
    public Material Rojo;
    public Material Gris;
    public Material Negro;

    public Transform spawnPoint;

    // Use this for initialization
    void Start () {
        scoreManagerGO = GameObject.Find("Managers");
        scoreManager = (ScoreManager)scoreManagerGO.GetComponent(typeof(ScoreManager));

    }
	

    public void Spawn()
    {
        // The integer overload excludes the upper bound, so it gives 0, 1 or 2 with equal chance.
        switch (Random.Range(0, 3))
        {
            case 0:
                Instantiate(Bola, spawnPoint.transform.position, spawnPoint.transform.rotation).GetComponent<Renderer>().material = Gris;


                break;
            case 1:
                Instantiate(Bola, spawnPoint.transform.position, spawnPoint.transform.rotation).GetComponent<Renderer>().material = Rojo;
                break;
            case 2:
                Instantiate(Bola, spawnPoint.transform.position, spawnPoint.transform.rotation).GetComponent<Renderer>().material = Negro;
                break;
        }
    }


    // Update is called once per frame
    void Update () {
        
    }
}
