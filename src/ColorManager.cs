using UnityEngine;

/// <summary>
/// Gives the three shared materials the colours of a theme. Balls and bars use those very
/// materials, so they change together.
/// </summary>
public class ColorManager : MonoBehaviour {

    public static ColorManager Instancia { get; set; }

    public Material Rojo;
    public Material Gris;
    public Material Negro;

    // Themes 1 to 7, each the colours of Rojo, Gris and Negro. Theme 1 is the game's own.
    Color[,] temas = {
        { new Color(0.85f, 0.1f, 0.1f), new Color(0.5f, 0.5f, 0.5f), new Color(0f, 0f, 0f) },
        { new Color(0.1f, 0.3f, 0.9f), new Color(0.9f, 0.9f, 0.9f), new Color(0.1f, 0.1f, 0.3f) },
        { new Color(0.1f, 0.7f, 0.2f), new Color(0.9f, 0.8f, 0.2f), new Color(0.2f, 0.3f, 0.1f) },
        { new Color(0.9f, 0.5f, 0.1f), new Color(0.6f, 0.4f, 0.3f), new Color(0.3f, 0.1f, 0.1f) },
        { new Color(0.7f, 0.2f, 0.8f), new Color(0.9f, 0.6f, 0.8f), new Color(0.3f, 0.1f, 0.4f) },
        { new Color(0.1f, 0.8f, 0.8f), new Color(0.4f, 0.6f, 0.7f), new Color(0.1f, 0.3f, 0.4f) },
        { new Color(1f, 0.9f, 0.1f), new Color(0.8f, 0.8f, 0.6f), new Color(0.4f, 0.3f, 0f) }
    };

    // Use this for initialization
    void Start () {
        Instancia = this;
    }

    public void cambiarTema(int tema)
    {
        Rojo.color = temas[tema - 1, 0];
        Gris.color = temas[tema - 1, 1];
        Negro.color = temas[tema - 1, 2];
    }
}
