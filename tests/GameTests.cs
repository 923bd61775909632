/*
 * Drives the game through Game.Run as a player would and checks the text report for the scene
 * name, oxygen, velocity, trail, score, panel, timeScale and sounds. The constructor resets
 * timeScale, records quitting and loads the menu, so every test begins on the menu with fresh
 * per-scene state. Numbers in the asserts follow from frame counts: idle oxygen drops 0.004 a
 * frame.
 */
using GameAnalyticsSDK;
using UnityEngine;
using Xunit;

// the engine's state is static: one class, whose tests xunit runs one at a time
public class GameTests
{
    bool quit;

    public GameTests()
    {
        Time.timeScale = 1;
        Application.quitting += () => quit = true;
        Game.Load("Menu");
    }

    [Fact]
    public void MainMenuStartsAnalyticsPlaysWithAClickAndQuits()
    {
        Assert.True(GameAnalytics.Initialized);
        // Clicking Play both plays menu_click and lands in Tutorial_Level with full oxygen; the
        // pattern covers the whole report.
        Assert.Matches("^Tutorial_Level oxygen 1.000 .* sounds: menu_click$", Game.Run("click Play"));
        Game.Load("Menu");
        Game.Run("click Quit");
        Assert.True(quit);
    }

    [Fact]
    public void SceneButtonsLoadTheNamedSceneAndExit()
    {
        Assert.StartsWith("Level_02 ", Game.Run("click Level_02"));
        Game.Load("Menu");
        Game.Run("click Exit");
        Assert.True(quit);
    }

    [Fact]
    public void SubmarineMovesDivesAndRisesWithItsTrailOnlyWhileRising()
    {
        Game.Load("Tutorial_Level");
        // Each step runs one frame; with axes of 0.1 the velocity stays as the previous frame left
        // it and the trail goes off.
        Assert.Contains("velocity (1.00, 0.00) trail False", Game.Run("keys 1 0 1"));
        Assert.Contains("velocity (0.00, -1.50) trail False", Game.Run("keys -1 -1 1"));
        Assert.Contains("velocity (0.00, -0.50) trail True", Game.Run("keys 0 1 1"));
        Assert.Contains("velocity (0.00, -0.50) trail False", Game.Run("keys 0.1 0.1 1"));
    }

    [Fact]
    public void OxygenDrainsFasterWhileRisingTurnsLowAndEndsTheGameWhenEmpty()
    {
        Game.Load("Level_01");
        // 10 idle frames take 0.04, and 10 rising frames take 0.12, three times as fast. After 130
        // more idle frames it is 0.32, the alarm comes on by 0.28, and 100 more frames clamp at 0.
        Assert.Contains("oxygen 0.960 low False", Game.Run("keys 0 0 10"));
        Assert.Contains("oxygen 0.840 low False", Game.Run("keys 0 1 10"));
        Assert.Contains("oxygen 0.320 low False", Game.Run("keys 0 0 130"));
        Assert.Contains("oxygen 0.280 low True", Game.Run("keys 0 0 10"));
        Assert.Contains("oxygen 0.000 low True", Game.Run("keys 0 0 100"));
        // One frame at empty oxygen shows the game-over panel without its continue object and
        // stops time.
        Assert.EndsWith("panel True continue False timeScale 0 sounds:", Game.Run("keys 0 0 1"));
    }

    [Fact]
    public void AirBubbleRefillsUpToFullAndOtherZonesDoNot()
    {
        Game.Load("Tutorial_Level");
        Game.Run("keys 0 0 10");
        Game.Run("enter Bublina");
        // Two frames inside Bublina add 0.008 to 0.960, and 30 more reach the 1.000 cap.
        Assert.Contains("oxygen 0.968", Game.Run("keys 0 0 2"));
        Assert.Contains("oxygen 1.000", Game.Run("keys 0 0 30"));
        Game.Run("leave Bublina");
        Game.Run("enter Vietor");
        Assert.Contains("oxygen 0.960", Game.Run("keys 0 0 10"));
    }

    [Fact]
    public void WindPushesTheSubmarineUpOnlyInsideIt()
    {
        Game.Load("Level_02");
        Game.Run("enter Bublina");
        Game.Run("enter Vietor");
        Game.Run("keys 0 0 2");
        Game.Run("leave Vietor");
        // The upward velocity gained inside Vietor remains after leaving, with no keys held.
        Assert.Contains("velocity (0.00, 1.00)", Game.Run("keys 0 0 2"));
    }

    [Fact]
    public void TrashCountsAndTheLastPieceLoadsTheNextScene()
    {
        Game.Load("Level_03");
        Game.Run("enter Bublina");
        // The first of Level_03's five pieces counts, plays the pickup sound and removes that
        // piece's object.
        Assert.Contains("score 1/5 panel False continue True timeScale 1 sounds: pickup", Game.Run("touch"));
        Assert.Null(GameObject.Find("Trash 1"));
        string[] order = { "Tutorial_Level", "Level_01", "Level_02", "Level_03", "Menu" };
        for (int level = 0; level < 4; level++)
        {
            Game.Load(order[level]);
            // Each level has its index plus 2 pieces: all but the last keep the scene, and the
            // last loads the next one, with Level_03 leading to Menu.
            for (int piece = 1; piece < level + 2; piece++)
            {
                Assert.StartsWith(order[level], Game.Run("touch"));
            }
            Assert.StartsWith(order[level + 1], Game.Run("touch"));
        }
    }

    [Fact]
    public void PausePanelStopsContinuesRestartsAndLeaves()
    {
        Game.Load("Level_01");
        Game.Run("click Pause");
        // Five paused frames leave oxygen full; after Continue, five frames drain it to 0.980.
        Assert.Matches("oxygen 1.000 .* panel True continue True timeScale 0 ", Game.Run("keys 0 0 5"));
        Game.Run("click Continue");
        Assert.Matches("oxygen 0.980 .* panel False continue True timeScale 1 ", Game.Run("keys 0 0 5"));
        Game.Run("click Pause");
        // Restart reloads Level_01 with full oxygen and time running again.
        Assert.Matches("^Level_01 oxygen 1.000 .* panel False continue True timeScale 1 ", Game.Run("click Restart"));
        Game.Run("click Pause");
        Assert.StartsWith("Menu timeScale 1", Game.Run("click Menu"));
        Game.Load("Level_01");
        Game.Run("click Pause");
        Game.Run("click Exit");
        Assert.True(quit);
    }
}
