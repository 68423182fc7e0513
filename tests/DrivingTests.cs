/*
 * Drives the bus scene through text commands and checks the wheel colliders, pedals, steering
 * wheel and body forces that result. Each test loads level1, runs one frame so the scene starts,
 * then feeds touches, mouse events, wheel rpm, speed or ground travel and reads back torques,
 * angles and object states after more frames. The asserted numbers follow from a first gear ratio
 * of 4, engine limits of 1000 and 3000 rpm and an anti-roll factor of 5000, so a change to any of
 * them shows up here.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : Play
{
    [Fact]
    public void HeldGasPedalDrivesTheFrontWheelsUntilTheTouchEnds()
    {
        // The touch at 210,630 presses the gas pedal, and while it is held the rear wheels carry a
        // brake torque of 30 beside the front drive torque.
        Run("load level1", "frames 1", "touch 1 began 210 630", "speed 10", "rpm 250", "frames 2");
        Assert.True(Obj("Gas_Pedal").active);
        Assert.Equal(75, Bus.Wheel_FL.motorTorque);   // 300 / GearRatio[0] 4 * 1
        Assert.Equal(75, Bus.Wheel_FR.motorTorque);
        Assert.Equal(30, Bus.Wheel_RL.brakeTorque);
        // Speed is set in metres per second and read back in km/h: 10 × 3.6 = 36.
        Assert.Equal(36, Bus.Speed, 3);
        Assert.Equal(0.1f, Bus.rigidbody.drag, 3);
        // Wheel rpm 250 times the first ratio 4 gives an engine rpm of 1000, so the pitch is 1 +
        // 1000 / 3000, about 1.333.
        Assert.Equal(1 + 1000f / 3000, Bus.audio.pitch, 3);
        Run("touch 1 ended 210 630", "frames 1");
        Assert.False(Obj("Gas_Pedal").active);
        Assert.Equal(0, Bus.Wheel_FL.motorTorque);
    }

    [Fact]
    public void BrakePedalReversesWithLightsAndJumpHoldsTheFrontBrakes()
    {
        // The touch at 90,630 is the brake pedal; it drives the front wheels backwards with the
        // same 75 and leaves the rear brakes at zero.
        Run("load level1", "frames 1", "touch 1 began 90 630", "frames 2");
        Assert.Equal(-75, Bus.Wheel_FL.motorTorque);
        Assert.Equal(0, Bus.Wheel_RR.brakeTorque);
        Assert.True(Obj("Brake_Pedal").active);
        Assert.True(Obj("BrakeLightL1").active && Obj("BrakeLightR2").active);
        // Jump is pressed on the frame the brake touch ends, so the pedal and lights go off while
        // Jump holds 100 on the front wheels until it is released.
        Run("touch 1 ended 90 630", "button Jump down", "frames 1");
        Assert.False(Obj("Brake_Pedal").active || Obj("BrakeLightL1").active || Obj("BrakeLightR2").active);
        Assert.Equal(100, Bus.Wheel_FL.brakeTorque);
        Assert.Equal(100, Bus.Wheel_FR.brakeTorque);
        Run("button Jump up", "frames 1");
        Assert.Equal(0, Bus.Wheel_FL.brakeTorque);
    }

    [Fact]
    public void GearsShiftUpAndDownWithTheWheelRpm()
    {
        Run("load level1", "frames 1", "rpm 1000", "frames 1");
        Assert.Equal(2, Bus.CurrentGear);   // 1000 * 4 over 3000: first ratio keeping it under is 2
        Run("rpm 300", "frames 1");
        Assert.Equal(0, Bus.CurrentGear);   // 300 * 2 under 1000: from the top, ratio 4 gives 1200
    }

    [Fact]
    public void TouchWheelFollowsItsFingerSteersAndRecentres()
    {
        // Finger 2 starts on the wheel at 1117,450 and moves to 1200,557, a move that reads as -90
        // degrees.
        Run("load level1", "frames 1", "touch 2 began 1117 450", "frames 1", "touch 2 moved 1200 557", "frames 1");
        Assert.Equal(-90, Get<DireksiyonAndroid>("Direksiyon").EgimiAl(), 2);
        // The drawn texture turns by the opposite sign of the wheel's own angle.
        Assert.Equal(90, Drawn("Texture", "steering_wheel").rotation, 2);
        Assert.Equal(9, Bus.Wheel_FL.steerAngle, 2);   // -(-90 * 10) / 100
        Assert.Equal(9, Bus.Wheel_FR.steerAngle, 2);
        // After release the wheel returns towards zero: the 0.1 s frame takes it from -90 to -70,
        // a rate of 200 degrees per second.
        Run("touch 2 ended 1200 557", "frames 1", "frames 1 0.1");
        Assert.Equal(-70, Get<DireksiyonAndroid>("Direksiyon").EgimiAl(), 2);
    }

    [Fact]
    public void MouseWheelPrintsItsAngleAndSteersTheBus()
    {
        // With the mouse wheel selected the drag runs from 1077,420 to 1160,517, and the angle is
        // checked in the printed output.
        Run("wheel mouse", "load level1", "frames 1", "mouse 1077 420 down", "frames 1", "mouse 1160 517");
        Assert.Contains("-90", Output("frames 2"));
        Assert.Equal(9, Bus.Wheel_FL.steerAngle, 2);
        Assert.Equal(9, Bus.Wheel_FR.steerAngle, 2);
    }

    [Fact]
    public void GearToggleSwapsTheForwardAndReverseIcons()
    {
        // Each mouse press at 118,326 flips between the forward and reverse icons, starting from
        // forward.
        Run("load level1", "frames 1", "mouse 118 326 down", "frames 1");
        Assert.True(Obj("geri_vites").active);
        Assert.False(Obj("ileri_vites").active);
        Run("mouse 118 326 down", "frames 1");
        Assert.False(Obj("geri_vites").active);
        Assert.True(Obj("ileri_vites").active);
    }

    [Fact]
    public void AntiRollBarPushesTheSidesApartByTheTravelDifference()
    {
        // The four numbers set each wheel's suspension travel, front pair first, all on road
        // ground.
        Run("load level1", "frames 1", "ground road 0.2 0.6 0.5 0.5", "frames 1");
        var forces = Bus.rigidbody.forces;
        // One force per wheel, front pair then rear pair, each stored with the force as key and
        // the point it acts at as value.
        Assert.Equal(4, forces.Count);
        Assert.Equal(2000, forces[0].Key.y, 2);   // (0.2 - 0.6) * 5000 = -2000, negated on the left
        Assert.Equal(-1, forces[0].Value.x);
        Assert.Equal(-2000, forces[1].Key.y, 2);
        // Equal rear travel of 0.5 leaves no difference, so the rear pair gets zero force.
        Assert.Equal(0, forces[2].Key.y, 2);
    }
}
