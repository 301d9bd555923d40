using UnityEngine;

/// <summary>
/// The game's state. It starts in Menu; BtnPlay, BtnShuffle and BtnDeadState start a round, and a
/// ball of another colour ends it.
/// </summary>
public static class GameState {

    public enum States { Menu, Running, Dead }

    public static States State { get; set; }

    public static bool IsRunning { get { return State == States.Running; } }

    public static bool IsDead { get { return State == States.Dead; } }

    public static void ChangeState(States estado)
    {
        State = estado;
        Debug.Log("estado: " + estado);

        // The banner is only for the menu, so it goes away while a round runs.
        if (estado == States.Menu)
        {
            AdsManager.Instancia.showBannerAdMenu();
        }
        else if (estado == States.Running)
        {
            AdsManager.Instancia.hideBannerAdMenu();
        }
    }
}
