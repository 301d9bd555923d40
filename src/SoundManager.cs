using UnityEngine;

/// <summary>
/// Plays the bars' and balls' sounds on one AudioSource.
/// </summary>
public class SoundManager : MonoBehaviour {

    public static SoundManager instance;

    public AudioSource efxSource;

    // Use this for initialization
    void Start () {
        instance = this;
    }

    public void PlaySingle(AudioClip clip)
    {
        efxSource.clip = clip;
        efxSource.Play();
    }
}
