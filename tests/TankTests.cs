/*
 * Runs the example program against scripted console input and compares its whole output. It also
 * checks separately that Start alone sets the centre of mass of both track bodies.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class TankTests
{
    [Fact]
    public void SticksDriveTheirSideAndModelsFollowTheirWheels()
    {
        StringWriter output = new StringWriter();
        Console.SetIn(new StringReader("1 -0.5 10 10\n1 1 50 0\n"));
        Console.SetOut(output);
        // EntryPoint is the top-level program in TankDrive's assembly, which keeps reading until
        // the StringReader is exhausted after two frames.
        typeof(TankDrive).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        Assert.Equal("750,1750\nWheelLeft 750 -1.5\nWheelRight -875 1.5\n0,0\nWheelLeft 0 -1.5\nWheelRight 0 1.5\n", output.ToString());
    }

    [Fact]
    public void StartLowersBothTracksCentreOfMass()
    {
        TankDrive drive = new GameObject("Tank").AddComponent<TankDrive>();
        drive.rigidBodyLeft = new GameObject("TrackLeft").AddComponent<Rigidbody>();
        drive.rigidBodyRight = new GameObject("TrackRight").AddComponent<Rigidbody>();
        // Here the tracks are not children of the tank, so the broadcast reaches only TankDrive.
        drive.gameObject.BroadcastMessage("Start");
        Assert.Equal(-1, drive.rigidBodyLeft.centerOfMass.y);
        Assert.Equal(-1, drive.rigidBodyRight.centerOfMass.y);
    }
}
