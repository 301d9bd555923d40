/*
 * Connects the game to the platform's social service through Unity's Social API. Start signs in
 * the local user when the scene starts, mostrarLogros opens the achievements screen, and Logros
 * unlocks one achievement picked by an index. Start also publishes the component through the
 * static Instancia property, so other scripts can reach it without a scene search. Sign-in and
 * reporting are asynchronous, and their callbacks only write to the log.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class AchievementsManager : MonoBehaviour {

    
    /// <summary>
    /// Holds the instance whose Start ran last. It stays unassigned until that Start has run, so
    /// callers must run after it.
    /// </summary>
    public static AchievementsManager Instancia { get; set; }

// Use this for initialization
void Start () {

        Instancia = this;

        // Nothing is reported until the user is signed in.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Debug.Log("usuario autenticado");
            }
            else
            {
                Debug.Log("fallaste okama");
            }
        });
    }

    /// <summary>
    /// Opens the platform's built-in achievements screen. No sign-in check is made here.
    /// </summary>
    public void mostrarLogros()
    {
        Social.ShowAchievementsUI();
    }

    /// <summary>
    /// Indexes 0 to 5 are the score milestones marked on each case and 6 is shuffle mode. Any other
    /// value matches no case and reports nothing.
    /// </summary>
    public void Logros(int logro)
    {
        // When the user is not signed in, the unlock is dropped, not queued. Only a later call
        // made after a successful sign-in reports it.
        if (Social.localUser.authenticated)
        {
            switch (logro)
            {
                case 0: // 15 puntos
                    // 100.0f is a percentage, so this single call completes the achievement. The
                    // callback's flag only chooses which message is logged.
                    Social.ReportProgress("ACHIEVEMENT_ID_15_POINTS", 100.0f, (bool success) =>
                    {
                        if (success)
                        {
                            Debug.Log("logro desbloqueado: 15 puntos");
                        }
                        else
                        {
                            Debug.Log("fallaste okama");
                        }
                    });
                    break;
                case 1: // 30 puntos
                    Social.ReportProgress("ACHIEVEMENT_ID_30_POINTS", 100.0f, (bool success) =>
                    {
                        if (success)
                        {
                            Debug.Log("logro desbloqueado: 30 puntos");
                        }
                        else
                        {
                            Debug.Log("fallaste okama");
                        }
                    });
                    break;
                case 2: // 50 puntos
                    Social.ReportProgress("ACHIEVEMENT_ID_50_POINTS", 100.0f, (bool success) =>
                    {
                        if (success)
                        {
                            Debug.Log("logro desbloqueado: 50 puntos");
                        }
                        else
                        {
                            Debug.Log("fallaste okama");
                        }
                    });
                    break;
                case 3: // 80 puntos
                    Social.ReportProgress("ACHIEVEMENT_ID_80_POINTS", 100.0f, (bool success) =>
                    {
                        if (success)
                        {
                            Debug.Log("logro desbloqueado: 80 puntos");
                        }
                        else
                        {
                            Debug.Log("fallaste okama");
                        }
                    });
                    break;
                case 4: // 100 puntos
                    Social.ReportProgress("ACHIEVEMENT_ID_100_POINTS", 100.0f, (bool success) =>
                    {
                        if (success)
                        {
                            Debug.Log("logro desbloqueado: 100 puntos");
                        }
                        else
                        {
                            Debug.Log("fallaste okama");
                        }
                    });
                    break;
                case 5: // 150 puntos
                    Social.ReportProgress("ACHIEVEMENT_ID_150_POINTS", 100.0f, (bool success) =>
                    {
                        if (success)
                        {
                            Debug.Log("logro desbloqueado: 150 puntos");
                        }
                        else
                        {
                            Debug.Log("fallaste okama");
                        }
                    });
                    break;
                case 6: // shuffle mode
                    Social.ReportProgress("ACHIEVEMENT_ID_SHUFFLE_MODE", 100.0f, (bool success) =>
                    {
                        if (success)
                        {
                            Debug.Log("logro desbloqueado: shuffle mode");
                        }
                        else
                        {
                            Debug.Log("fallaste okama");
                        }
                    });
                    break;
            }
        }
    }
}
