/*
 * Lets the player reorder three bars by tapping. A tap on the left half of the screen swaps the
 * left and middle bars, and a tap on the right half swaps the middle and right bars. The barras
 * array holds the bars in slot order. Every frame, each slot's bar is moved to that slot's fixed x
 * of -1.57, 0.43 or 2.43, keeping its y and z.
 */
using UnityEngine;

public class Barras : MonoBehaviour {

    GameObject[] barras;
    public GameObject barraA;
    public GameObject barraB;
    public GameObject barraC;
    public GameObject barraT;

    public Touch touch;

    Vector3 TempxA;
    Vector3 TempxB;
    Vector3 TempxC;
    Vector3 Temp;

    public AudioClip soundChangeBar;

    // Use this for initialization
    void Start () {

        barras = new GameObject[3];
        barras[0] = barraA;
        barras[1] = barraB;
        barras[2] = barraC;

        TempxA = barras[0].transform.position;
        TempxA.x = -1.57f;
        barras[0].transform.position = TempxA;

        TempxB = barras[1].transform.position;
        TempxB.x = 0.43f;
        barras[1].transform.position = TempxB;

        TempxC = barras[2].transform.position;
        TempxC.x = 2.43f;
        barras[2].transform.position = TempxC;
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                // A tap exactly on the middle x matches neither branch, so it swaps nothing but
                // still plays the sound below.
                if (Input.GetTouch(0).position.x < Screen.width / 2)
                {
                    
                    // barraT serves only as a swap temporary, so any value set in the Inspector is
                    // overwritten on the first tap.
                    barraT = barras[1];
                    barras[1] = barras[0];
                    barras[0] = barraT;

                    Debug.Log("izquierda");
                }
                else if (Input.GetTouch(0).position.x > Screen.width / 2)
                {
                    
                    barraT = barras[1];
                    barras[1] = barras[2];
                    barras[2] = barraT;

                    Debug.Log("derecha");
                }
                SoundManager.instance.PlaySingle(soundChangeBar);
            }
        }
        
        // Re-snapping the bars every frame is what makes a swap visible. The code above changes
        // only the array slots, and this moves each bar to its new slot.
        TempxA = barras[0].transform.position;
        TempxA.x = -1.57f;
        barras[0].transform.position = TempxA;

        TempxB = barras[1].transform.position;
        TempxB.x = 0.43f;
        barras[1].transform.position = TempxB;

        TempxC = barras[2].transform.position;
        TempxC.x = 2.43f;
        barras[2].transform.position = TempxC;
    }
}
