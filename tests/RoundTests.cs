/*
 * Plays rounds to their ends: parking, running out of seconds, a minute countdown and crashing to
 * zero health. The fields reached through zaman and crash.hp carry the round state across scene
 * loads, so tests set them by hand and check that reloads and menu paths reset them. Finish-screen
 * buttons are clicked at fixed points and checked through the level then loaded and the
 * PlayerPrefs keys written.
 */
using UnityEngine;
using Xunit;

public class RoundTests : Play
{
    [Fact]
    public void ParkingOnParkGroundEndsTheRoundAndScoresStarsAndSeconds()
    {
        // One default frame plus a 1.5 s frame put the clock at 1.52 s before the bus parks.
        Run("load level1", "frames 1", "frames 1 1.5");
        zaman.Star = 2;
        Run("ground Park", "frames 1");
        Assert.True(zaman.isFinished);
        Assert.Equal(0, Time.timeScale);
        // Twenty more frames run with time stopped, so the seconds left stay where parking froze
        // them.
        Run("frames 20");
        Assert.Equal(118, zaman.Puan);   // 120 - 1.52 s, frozen since parking
        Assert.Equal("118", Get<GUIText>("TimeText").text);
        // Total is 100 per star plus 15 per second left: 200 + 1770 = 1970.
        Assert.Equal(2 * 100 + 118 * 15, zaman.Total);
        Assert.NotNull(Drawn("Label", "2"));
    }

    [Fact]
    public void LevelReloadsWhenTheSecondsRunOut()
    {
        Run("load level1", "frames 1");
        zaman.Star = 2;
        // Star and BusSayac are set by hand so the reload can be seen clearing them.
        zaman.BusSayac = 1;
        var bus = Obj("Car");
        // One 121 s frame runs past the 120 s limit; the reload shows on the following frame as a
        // new bus object and a clock back at 0.
        Run("frames 1 121", "frames 1");
        Assert.NotSame(bus, Obj("Car"));
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(0, Time.timeSinceLevelLoad);
        // The counters read zero only after the new scene's first frame.
        Run("frames 1");
        Assert.Equal(0, zaman.Star);   // the new round starts with none
        Assert.Equal(0, zaman.BusSayac);
    }

    [Fact]
    public void MinuteCountdownShowsPaddedSecondsAndReloadsAtZero()
    {
        Run("load level1", "add timert", "frames 1");
        Assert.Equal("\n0:59", Drawn("Box").text);
        // 54 one-second frames take the display from 0:59 to 0:05, keeping two-digit seconds.
        Run("frames 54 1");
        Assert.Equal("\n0:05", Drawn("Box").text);
        var timer = Obj("timert");
        // Six more seconds reach zero, which removes the timert object and reloads level1.
        Run("frames 6 1");
        Assert.DoesNotContain(timer, PlayerLoop.scene);
        Assert.Equal("level1", Application.loadedLevelName);
    }

    [Fact]
    public void CrashesStepTheHealthDownToTheDeathScreenWhoseButtonRestarts()
    {
        Run("load level1", "frames 1", "hit crash", "frames 1");
        // Each crash-tagged hit takes 1500 from the 6000 start, and the icon for that step
        // replaces the previous one.
        Assert.Equal(4500, crash.hp);
        Assert.True(Obj("hp3").active);
        Assert.False(Obj("hp4").active);
        Run("hit crash", "hit crash");
        // The fourth hit brings health to 0: the crash sound plays, time stops and a box covering
        // the screen to within a pixel or two is drawn.
        var output = Output("hit crash", "frames 1");
        Assert.Contains("AudioSource.Play crash", output);
        Assert.True(Obj("hp0").active);
        Assert.Equal(0, Time.timeScale);
        var screen = Drawn("Box").rect;
        Assert.True(screen.width >= Screen.width - 2 && screen.height >= Screen.height - 1);
        var bus = Obj("Car");
        // The button at 663,392 on that screen restores full health and time and reloads the
        // level.
        Run("mouse 663 392 down", "frames 1");
        Assert.Equal(6000, crash.hp);
        Assert.Equal(1, Time.timeScale);
        Assert.NotSame(bus, Obj("Car"));
    }

    [Fact]
    public void LevelOneFinishScreenNextSavesTheScoreAndGoesToTheMenu()
    {
        Park(1);
        // The finish screen hides the steering wheel and draws STARS, TİME and TOTAL labels, the
        // total written after padding.
        Assert.False(Obj("Direksiyon").active);
        Assert.NotNull(Drawn("Label", "STARS"));
        Assert.NotNull(Drawn("Label", "TİME"));
        Assert.NotNull(Drawn("Label", "TOTAL :                          " + zaman.Total));
        int total = zaman.Total;
        zaman.BusSayac = 3;
        // Next at 897,586 saves the level number and total under level 1's keys, clears BusSayac
        // and the finished flag, then loads levelMenu.
        Run("mouse 897 586 down", "frames 1");
        Assert.Equal(1, PlayerPrefs.values["SavedLevel1"]);
        Assert.Equal(total, PlayerPrefs.values["score1"]);
        Assert.Equal(0, zaman.BusSayac);
        Assert.False(zaman.isFinished);
        Assert.Equal("levelMenu", Application.loadedLevelName);
    }

    [Fact]
    public void LevelNineNextSavesTheRoundsTotalWithFullHealth()
    {
        // Level nine puts Next at 878,482, saves under lvl9score and restores the health lowered
        // after parking.
        Park(9);
        crash.hp = 1500;
        int total = zaman.Total;
        Assert.NotEqual(0, total);
        Run("mouse 878 482 down", "frames 1");
        Assert.Equal(9, PlayerPrefs.values["SavedLevel9"]);
        Assert.Equal(total, PlayerPrefs.values["lvl9score"]);
        Assert.Equal(6000, crash.hp);
        Assert.Equal("levelMenu", Application.loadedLevelName);
    }
}
