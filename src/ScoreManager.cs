using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the score and its display. Each ball calls limiteUp after its one contact.
/// </summary>
public class ScoreManager : MonoBehaviour {

    public static ScoreManager Instancia { get; set; }

    public int Score { get; set; }

    public Text scoreText;

    // The limits 15, 30, 50, 80, 100 and 150 are the achievement codes 0 to 5.
    int[] limites = { 15, 30, 50, 80, 100, 150 };
    int ultimoScore;

    // Use this for initialization
    void Start () {
        Instancia = this;
    }

    public void showScore(bool mostrar)
    {
        scoreText.text = Score.ToString();
        scoreText.enabled = mostrar;
    }

    /// <summary>
    /// Reports a score achievement only on the contact that brings Score to its limit, so a miss
    /// that leaves Score on a limit reports nothing again.
    /// </summary>
    public void limiteUp()
    {
        if (Score != ultimoScore)
        {
            ultimoScore = Score;
            int logro = System.Array.IndexOf(limites, Score);
            if (logro >= 0)
            {
                AchievementsManager.Instancia.Logros(logro);
            }
        }
    }
}
