/*
 * Runs Program.Run against a temporary saved-values file and scripted input, then checks the last
 * scene printed and the file's lines. Play writes the given values to a fresh temp file, points
 * PLAYERPREFS at it, feeds the input lines joined by newlines, then reads the file back and
 * deletes it. PLAYERPREFS is process-wide, so the tests must run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// PLAYERPREFS names the saved-values file for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    // Runs a scene from the saved values given, as a player types the input; gives the last scene
    // printed and the saved values' lines.
    private static (string Scene, string[] Saved) Play(string scene, string saved, params string[] input)
    {
        var file = Path.GetTempFileName();
        File.WriteAllText(file, saved);
        // PlayerPrefs reads this variable on every call, so it must be set before Run starts.
        Environment.SetEnvironmentVariable("PLAYERPREFS", file);
        var output = new StringWriter();
        Program.Run(scene, new StringReader(string.Join("\n", input)), output);
        // The file is read before it is deleted, so the lines include every Set made during the
        // run.
        var lines = File.ReadAllLines(file);
        File.Delete(file);
        // Print ends each scene with a blank line, so Last gives the scene after the final input,
        // or after Start when there is no input.
        return (output.ToString().Split("\n\n", StringSplitOptions.RemoveEmptyEntries).Last(), lines);
    }

    [Fact]
    public void Launch_ShowsSavedValuesAndWeapon()
    {
        var (scene, saved) = Play("menu", "");
        Assert.Contains("QTYsLoader: puntos=0, flechas=10", scene);
        Assert.Contains("Primerballesta=on, hunterBallesta=off, sniperBallesta=off", scene);
        Assert.Equal(new[] { "flechas=10", "weapon=ballesta" }, saved.OrderBy(line => line));

        (scene, _) = Play("menu", "puntos=1500.5\nflechas=3\nweapon=hunter\nCompradaMover=1");
        Assert.Contains("QTYsLoader: puntos=1500.5, flechas=3", scene);
        Assert.Contains("Primerballesta=off, hunterBallesta=on, sniperBallesta=off", scene);
        Assert.Contains("CompradaMover=True, candadoMover=off, BtnMover=enabled, BtnTapaMover=off, "
            + "CompradaSniper=False, candadoSniper=on, BtnSniper=disabled, BtnTapasniper=on", scene);
    }

    [Fact]
    public void Frame_EnablesEachBuyButtonFromItsPrice()
    {
        // Each "0.1" is one Update frame. At 999 points Mover stays disabled and at 1000 it is
        // enabled, while Sniper needs 2500.
        Assert.Contains("BtnMover=disabled", Play("menu", "puntos=999", "0.1").Scene);
        var scene = Play("menu", "puntos=1000", "0.1").Scene;
        Assert.Contains("BtnMover=enabled", scene);
        Assert.Contains("BtnSniper=disabled", scene);
        Assert.Contains("BtnSniper=enabled", Play("menu", "puntos=2500", "0.1").Scene);
    }

    [Fact]
    public void Buying_ChargesThePriceAndSavesTheChoice()
    {
        var (scene, saved) = Play("menu", "puntos=1500", "SeleccionaMover");
        // Mover costs 1000, so 1500 leaves 500. Sniper costs 2500, so 3000 also leaves 500.
        Assert.Contains("points=500,", scene);
        Assert.Equal(new[] { "CompradaMover=1", "flechas=10", "puntos=500", "weapon=hunter" }, saved.OrderBy(line => line));

        (scene, saved) = Play("menu", "puntos=3000", "SeleccionaSniper");
        Assert.Contains("points=500,", scene);
        Assert.Equal(new[] { "CompradaSniper=1", "flechas=10", "puntos=500", "weapon=sniper" }, saved.OrderBy(line => line));

        (scene, saved) = Play("menu", "puntos=999", "SeleccionaMover");
        // Below the price nothing is charged and only the launch defaults are saved.
        Assert.Contains("points=999,", scene);
        Assert.Equal(new[] { "flechas=10", "puntos=999", "weapon=ballesta" }, saved.OrderBy(line => line));
        Assert.Contains("points=2499,", Play("menu", "puntos=2499", "SeleccionaSniper").Scene);

        Assert.Contains("weapon=ballesta", Play("menu", "weapon=hunter", "SeleccionaCross").Saved);
    }

    [Fact]
    public void Game_ShowsTheWeaponAndRunsTheCountdownOnceStarted()
    {
        // With timeLeft 10, a 4.4-second frame leaves 5.6, which is expected to show as 6.
        Assert.Contains("Balellesta=off, Hunter=off, Sniper=on, BotonDisparo=on, NotPass=off, contador=6,",
            Play("game", "weapon=sniper", "ActivarTiempo", "4.4").Scene);
        Assert.Contains("BotonDisparo=off, NotPass=on", Play("game", "", "ActivarTiempo", "10").Scene);
        // Without ActivarTiempo, a frame leaves the countdown untouched.
        Assert.Contains("BotonDisparo=on, NotPass=off, contador=, Weapon=, timeLeft=10,", Play("game", "", "4.4").Scene);
    }

    [Fact]
    public void Firing_SpendsArrowsUntilNoneAreLeftAndSaveKeepsBothCounters()
    {
        var (scene, saved) = Play("game", "puntos=1500.5\nflechas=3\nweapon=hunter",
            "Dispara", "Dispara", "Dispara", "Dispara", "saveQTYs");
        // Hunter is the second weapon, so only its arrow is expected on. Three arrows are used by
        // three shots, and the fourth shot leaves the count at 0.
        Assert.Contains("MoverBallesta: flecha=off, flechas=0\nMoverBallesta: flecha=on, flechas=0\n"
            + "MoverBallesta: flecha=off, flechas=0", scene);
        Assert.Contains("flechas=0", saved);
        Assert.Contains("puntos=1500.5", saved);
    }
}
