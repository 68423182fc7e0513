/*
 * Pins the edge cases behind the other test classes: gear limits with no fitting ratio, the
 * keyboard speed cap, pedal touches that move, the steering clamp and recentring, wheels without
 * ground contact, hits without the crash tag, truncation of the seconds left, partial parking and
 * level-specific finish-screen branches. Tests often change one object by hand, such as clearing a
 * wheel's contact or disabling the bus, to isolate one rule.
 */
using UnityEngine;
using Xunit;

// The rules, branches and error paths the jobs rest on.
public class RuleTests : Play
{
    [Fact]
    public void GearStaysWhenNoRatioFitsEitherLimit()
    {
        Run("load level1", "frames 1", "rpm 5000", "frames 1");
        Assert.Equal(0, Bus.CurrentGear);   // over 3000 in every gear
        // Gear 2 is reached first so the downshift check at rpm 0 starts above gear 0; with no
        // ratio fitting, it keeps gear 2.
        Run("rpm 1000", "frames 1", "rpm 0", "frames 1");
        Assert.Equal(2, Bus.CurrentGear);   // under 1000 in every gear
        Run("rpm 1200", "frames 1");
        Assert.Equal(2, Bus.CurrentGear);   // 2400, between the limits
    }

    [Fact]
    public void KeyboardThrottleGivesNoTorqueAboveMaxSpeed()
    {
        // 41 m/s is 147.6 km/h, under the cap, so the keyboard axis still drives the front wheels
        // with 75.
        Run("load level1", "frames 1", "axis Vertical 1", "speed 41", "frames 1");
        Assert.Equal(75, Bus.Wheel_FL.motorTorque);
        Run("speed 42", "frames 1");   // 151.2 km/h
        Assert.Equal(0, Bus.Wheel_FL.motorTorque);
        Assert.Equal(0, Bus.Wheel_FR.motorTorque);
    }

    [Fact]
    public void MovingFingerOnThePedalGivesNoInputAndRearBrakesKeepTheirLastValue()
    {
        // Earlier frames leave the rear brakes at 30; the moved phase gives no pedal input, so
        // torque is zero and the rear brakes are left as they were.
        Run("load level1", "frames 1", "axis Vertical 1", "frames 1", "axis Vertical 0", "touch 1 began 210 630", "frames 1", "touch 1 moved 215 630", "frames 1");
        Assert.Equal(0, Bus.Wheel_FL.motorTorque);
        Assert.False(Obj("Gas_Pedal").active);
        Assert.Equal(30, Bus.Wheel_RL.brakeTorque);
    }

    [Fact]
    public void TouchWheelClampsAt500SnapsToZeroAndIgnoresTouchesOutsideIt()
    {
        Run("load level1", "frames 1", "touch 3 began 1117 450", "frames 1");
        var wheel = Get<DireksiyonAndroid>("Direksiyon");
        // Each pass moves the finger through four points around the wheel, about 1080 degrees over
        // three passes, far beyond the -500 clamp.
        for (int turn = 0; turn < 3; turn++)
            Run("touch 3 moved 1200 557", "frames 1", "touch 3 moved 1117 650", "frames 1", "touch 3 moved 1030 557", "frames 1", "touch 3 moved 1117 450", "frames 1");
        Assert.Equal(-500, wheel.EgimiAl());
        // After release, 2.4 s at 200 degrees per second brings -500 back to -20.
        Run("touch 3 ended 1117 450", "frames 1", "frames 1 2.4");
        Assert.Equal(-20, wheel.EgimiAl(), 2);
        // Another second would carry it past zero, but the angle stops at exactly 0.
        Run("frames 1 1");
        Assert.Equal(0, wheel.EgimiAl());
        // A new finger at 900,450, off the wheel, leaves the angle untouched.
        Run("touch 4 began 900 450", "frames 1", "touch 4 moved 900 557", "frames 1");
        Assert.Equal(0, wheel.EgimiAl());
    }

    [Fact]
    public void WheelOffTheGroundCountsAsFullTravelAndGetsNoForce()
    {
        Run("load level1", "frames 1", "ground road 0.6 0.6 0.5 0.5");
        // A default WheelHit on the left front stands for no contact, and its travel counts as 1.
        Bus.Wheel_FL.contact = new WheelHit();
        Run("frames 1");
        var forces = Bus.rigidbody.forces;
        // Only the three grounded wheels get a force.
        Assert.Equal(3, forces.Count);
        Assert.Equal(1, forces[0].Value.x);   // only the right front wheel
        Assert.Equal(2000, forces[0].Key.y, 2);   // (1 - 0.6) * 5000
    }

    [Fact]
    public void OnlyCrashTaggedHitsTakeHealthAndEachStepShowsOneIcon()
    {
        // A hit with the wall tag leaves health untouched.
        Run("load level1", "frames 1", "hit wall", "frames 1");
        Assert.Equal(6000, crash.hp);
        foreach (var step in new[] { "hp3", "hp2", "hp1" })
        {
            Run("hit crash", "frames 1");
            foreach (var icon in new[] { "hp4", "hp3", "hp2", "hp1", "hp0" })
                Assert.Equal(icon == step, Obj(icon).active);
        }
        // No death box is drawn while health stays above zero.
        Assert.Null(Drawn("Box"));
    }

    [Fact]
    public void SecondsLeftTruncateSoTheRoundEndsOnlyBelowZero()
    {
        // Just past 120 s the seconds left are -0.42, which truncate to 0, so the bus is not
        // reloaded.
        Run("load level1", "frames 1", "frames 1 120.4");
        var bus = Obj("Car");
        Run("frames 1");
        Assert.Equal(0, zaman.Puan);   // -0.42 truncates to 0
        Assert.Same(bus, Obj("Car"));
        // Another 0.6 s takes the seconds left to about -1.02, truncated to -1, and the level
        // reloads on the next frame.
        Run("frames 1 0.6", "frames 1");
        Assert.NotSame(bus, Obj("Car"));
    }

    [Fact]
    public void RoundEndsOnlyWhenAllFourWheelsTouchPark()
    {
        Run("load level1", "frames 1", "ground Park");
        // With the right rear wheel off the ground, three wheels on Park are not enough.
        Bus.Wheel_RR.contact = new WheelHit();
        Run("frames 2");
        Assert.False(zaman.isFinished);
        // Switching to road ground afterwards still does not finish the round, and no finish
        // screen is drawn.
        Run("ground road", "frames 2");
        Assert.False(zaman.isFinished);
        Assert.Null(Drawn("Label", "STARS"));
    }

    [Fact]
    public void VitesToggleSwapsTheIconsOnItsOwn()
    {
        Run("load level1", "frames 1");
        // With the bus disabled, the added vites component, given the two icon names, swaps the
        // icons by itself.
        Bus.enabled = false;
        Run("add vites ilerivites=ileri_vites gerivites=geri_vites", "frames 1", "mouse 118 326 down", "frames 1");
        Assert.True(Obj("geri_vites").active);
        Assert.False(Obj("ileri_vites").active);
        Run("mouse 118 326 down", "frames 1");
        Assert.True(Obj("ileri_vites").active);
    }

    [Fact]
    public void LevelEightNextGoesToTheFinalScene()
    {
        Park(8);
        // Level eight's Next saves 8 and loads Final instead of levelMenu.
        Run("mouse 897 586 down", "frames 1");
        Assert.Equal(8, PlayerPrefs.values["SavedLevel8"]);
        Assert.Equal("Final", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(5)]
    [InlineData(6)]
    public void LevelsFiveAndSixShowAndSaveZamansRound(int level)
    {
        Park(level);
        // Stars set after parking appear in the label on the next frame and go into score5 or
        // score6 on Next, which then clears Star and the finished flag.
        zaman.Star = 1;
        Run("frames 1");
        Assert.NotNull(Drawn("Label", "STARS :                          1"));
        int total = zaman.Total;
        Run("mouse 897 586 down", "frames 1");
        Assert.Equal(total, PlayerPrefs.values["score" + level]);
        Assert.Equal(0, zaman.Star);
        Assert.False(zaman.isFinished);
    }

    [Fact]
    public void MouseDownOutsideTheFinishButtonsDoesNothing()
    {
        Park(1);
        // A press at 600,660 hits no finish button: nothing is saved and the finished level stays
        // loaded.
        Run("mouse 600 660 down", "frames 1");
        Assert.Empty(PlayerPrefs.values);
        Assert.True(zaman.isFinished);
        Assert.Equal("level1", Application.loadedLevelName);
    }

    [Fact]
    public void FinishScreensTryAgainReloadsAndMenuGoesToMenupu3()
    {
        Park(2);
        zaman.Star = 2;
        var bus = Obj("Car");
        // Try again at 666,586 reloads the level and clears the stars.
        Run("mouse 666 586 down", "frames 1");
        Assert.NotSame(bus, Obj("Car"));
        Assert.Equal(0, zaman.Star);
        Run("frames 1", "ground Park", "frames 1");
        zaman.Star = 2;
        zaman.BusSayac = 1;
        // Menu at 429,586 loads menupu3, and the Star and BusSayac left then read zero once level3
        // has run a frame.
        Run("mouse 429 586 down", "frames 1");
        Assert.Equal("menupu3", Application.loadedLevelName);
        Run("load level3", "frames 1");
        Assert.Equal(0, zaman.Star);   // stars left by the menu path do not carry into the next round
        Assert.Equal(0, zaman.BusSayac);
        Park(30);
        crash.hp = 3000;
        // Level 30 puts its buttons on the row at y 482: try again at 647 restores full health,
        // and menu at 410 also goes to menupu3.
        Run("mouse 647 482 down", "frames 1");
        Assert.Equal(6000, crash.hp);
        Assert.Equal("level30", Application.loadedLevelName);
        Run("frames 1", "hit crash", "ground Park", "frames 1", "mouse 410 482 down", "frames 1");
        Assert.Equal("menupu3", Application.loadedLevelName);
        Run("load level30", "frames 1");
        Assert.Equal(6000, crash.hp);   // damage taken before the menu path is not kept
    }
}
