// Stand-in for Unity's UI (UnityEngine.UI): the score's Text.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
    public bool enabled = true;
}
