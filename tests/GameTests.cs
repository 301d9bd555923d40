/*
 * Drives the example's scene through Host's typed commands, then checks the status line, the
 * game's static singletons and the console text that the game and stubs print. The constructor
 * points Console at a StringWriter before laying out the scene, so the launch's own output is in
 * the log, and Count counts texts in it. Play is the shared step: it arranges the bars through
 * taps and runs frames until the current ball is gone. Tests that depend on ball colours seed
 * Random first so the spawner's picks repeat.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scene and GameState are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a fresh launch of the example's scene, played through its typed commands.
public class GameTests
{
    const int Seed = 2;
    Host host;
    StringWriter log = new StringWriter();

    public GameTests()
    {
        Social.declineSignIn = false;
        // Set before Layout so that the launch's banner is in the log, where a test counts it.
        System.Console.SetOut(log);
        host = Host.Layout();
    }

    /// <summary>
    /// Split gives one more piece than there are matches: "a x b x" split on "x" gives three
    /// pieces, so the count is 2.
    /// </summary>
    int Count(string text) => log.ToString().Split(text).Length - 1;

    Color[] Theme() => host.bars.Select(b => b.GetComponent<Renderer>().material.color).ToArray();

    /// <summary>
    /// Slot 0 is the left bar, 1 the middle and 2 the right, by x.
    /// </summary>
    Material Slot(int slot) => host.bars.OrderBy(b => b.transform.position.x).ElementAt(slot).GetComponent<Renderer>().material;

    // Puts the bar of the next ball's colour in the middle, or one of another colour, and runs
    // frames until the ball meets it.
    void Play(bool match)
    {
        var ball = GameObject.FindWithTag("gris");
        var colour = ball.GetComponent<Renderer>().material;
        // A side tap swaps the middle bar with that side. To match, the ball's colour on the left
        // is brought in with a left tap, on the right with a right tap, and in the middle it is
        // left alone. To miss, a middle bar of that colour is sent left; otherwise nothing is
        // tapped.
        if (match ? Slot(0) == colour : Slot(1) == colour) host.Command("tap 100 960");
        else if (match && Slot(2) == colour) host.Command("tap 980 960");
        // Up to 200 frames, stopping once the ball is destroyed and gone from the scene.
        for (int frame = 0; frame < 200 && Scene.objects.Contains(ball); frame++) host.Command("run 1");
    }

    [Fact]
    public void PlayButtonStartsARound()
    {
        Assert.Equal("Menu | bars Gris Rojo Negro | balls 0", host.Command("tap 100 960"));
        BtnShuffle.Instancia.SHUFFLE = true;
        Random.InitState(Seed);
        // Pixel x 540 lands on BtnPlay at the centre.
        Assert.Equal("Running | bars Gris Rojo Negro | balls 1", host.Command("tap 540 960"));
        Assert.False(BtnShuffle.Instancia.SHUFFLE);
        // The seed's first colour is Negro: the new ball takes it and the prefab keeps Gris.
        Assert.Equal("Negro", GameObject.FindWithTag("gris").GetComponent<Renderer>().material.name);
        Assert.Equal("Gris", GameObject.Find("Managers").GetComponent<BolasSpawner>().Bola.GetComponent<Renderer>().material.name);
    }

    [Fact]
    public void BallOfItsOwnColourScoresAndCrossingLimiteSpawnsTheNext()
    {
        host.Command("tap 540 960");
        Assert.EndsWith("balls 2", host.Command("run 60"));
        Play(true);
        Assert.StartsWith("Running | score 1 |", host.Status());
        Assert.Equal(1, Count("sound: colBien"));
    }

    [Fact]
    public void BallOfAnotherColourEndsTheRound()
    {
        host.Command("tap 540 960");
        Play(true);
        Play(false);
        Assert.Equal(GameState.States.Dead, GameState.State);
        Assert.Equal(1, AdsManager.Instancia.Muertes);
        var status = host.Command("run 2");
        Assert.StartsWith("Dead | bars", status);
        Assert.EndsWith("balls 0", status);
    }

    [Fact]
    public void TapsSwapTheMiddleBarWithThatSideAndTheMidlineSwapsNone()
    {
        Assert.Contains("bars Gris Rojo Negro", host.Command("tap 100 960"));
        Assert.Contains("bars Gris Negro Rojo", host.Command("tap 980 960"));
        // Pixel (540, 200) is world (0, ≈ −3.96), below the bars' −3.25 to −2.75, and the order
        // stays.
        Assert.Contains("bars Gris Negro Rojo", host.Command("tap 540 200"));
    }

    [Fact]
    public void DeadScreenRetriesOrGoesBackToTheMenuWithThemeOne()
    {
        var themeOne = Theme();
        host.Command("tap 540 960");
        Play(true);
        Play(false);
        host.Command("run 2");
        Assert.StartsWith("Running | bars", host.Command("retry"));
        Assert.EndsWith("balls 1", host.Status());
        Assert.Equal(0, ScoreManager.Instancia.Score);

        Random.InitState(Seed);
        host.Command("shuffle");
        // With the seed, the shuffle's theme differs from theme one.
        Assert.NotEqual(themeOne, Theme());
        Assert.StartsWith("Menu |", host.Command("menu"));
        Assert.False(BtnShuffle.Instancia.SHUFFLE);
        host.Command("run 1");
        Assert.Equal(themeOne, Theme());
    }

    [Fact]
    public void ShuffleModeStartsARoundAndChangesTheThemeAfter300Frames()
    {
        Random.InitState(Seed);
        host.Command("tap 540 960");
        Play(true);
        host.Command("shuffle");
        Assert.True(BtnShuffle.Instancia.SHUFFLE);
        Assert.Equal(GameState.States.Running, GameState.State);
        Assert.Equal(0, ScoreManager.Instancia.Score);
        Assert.Equal(1, Count("logro desbloqueado: shuffle mode"));
        var theme = Theme();
        host.Command("run 300");
        // The theme holds through 300 frames and changes within the next two.
        Assert.Equal(theme, Theme());
        host.Command("run 2");
        Assert.NotEqual(theme, Theme());
    }

    [Fact]
    public void FifteenPointsReportTheirAchievementOnceAndOnlyWhenSignedIn()
    {
        foreach (var signedIn in new[] { true, false })
        {
            Social.declineSignIn = !signedIn;
            host = Host.Layout();
            // Cleared after each Layout, so each pass counts only its own round.
            log.GetStringBuilder().Clear();
            host.Command("tap 540 960");
            for (int point = 0; point < 15; point++) Play(true);
            Play(false);
            host.Command("logros");
            Assert.Equal(signedIn ? 1 : 0, Count("logro desbloqueado: 15 puntos"));
            // ShowAchievementsUI lists only what a signed-in user reported, so the ID appears once
            // or not at all.
            Assert.Equal(signedIn ? 1 : 0, Count("ACHIEVEMENT_ID_15_POINTS"));
        }
    }

    [Fact]
    public void FifthLossShowsTheVideoOnceAndTheBannerIsOnlyOnTheMenu()
    {
        // The launch's menu state showed the banner once.
        Assert.Equal(1, Count("banner shown"));
        host.Command("tap 540 960");
        Assert.Equal(1, Count("banner hidden"));
        for (int loss = 1; loss <= 5; loss++)
        {
            Play(false);
            host.Command("run 2");
            // The first four losses show no video; the fifth shows one.
            Assert.Equal(loss == 5 ? 1 : 0, Count("video ad ran"));
            host.Command("retry");
        }
        host.Command("run 5");
        Assert.Equal(1, Count("video ad ran"));
        host.Command("menu");
        // Going back to the menu shows the banner again.
        Assert.Equal(2, Count("banner shown"));
    }
}
