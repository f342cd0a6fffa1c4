/*
 * Builds a tank with two child tracks, each holding one wheel, then replays frames read from
 * standard input until it runs out. Each line supplies left stick, right stick, forward speed and
 * yaw rate. These go into the input axes and the hull body, Update is broadcast, and the name,
 * motor torque and model x position of every wheel are printed.
 */
using System;
using UnityEngine;

GameObject tank = new GameObject("Tank");
Rigidbody body = tank.AddComponent<Rigidbody>();
TankDrive drive = tank.AddComponent<TankDrive>();
drive.rigidBodyLeft = AddTrack("Left", -1.5f);
drive.rigidBodyRight = AddTrack("Right", 1.5f);
// Start runs only after both track bodies are assigned, because TankDrive's Start writes their
// centre of mass.
tank.BroadcastMessage("Start");
// The wheels are collected once, in hierarchy order, so WheelLeft always prints before WheelRight.
WheelControl[] wheels = drive.GetComponentsInChildren<WheelControl>();

string line;
while ((line = Console.ReadLine()) != null)
{
    // A line with fewer than four numbers makes the frame indexing below throw.
    float[] frame = Array.ConvertAll(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), float.Parse);
    Input.axes["LeftVertical"] = frame[0];
    Input.axes["RightVertical"] = frame[1];
    body.velocity = new Vector3(0, 0, frame[2]);
    body.angularVelocity = new Vector3(0, frame[3], 0);
    tank.BroadcastMessage("Update");
    foreach (WheelControl wheel in wheels)
    {
        Console.WriteLine($"{wheel.name} {wheel.WheelCollider.motorTorque} {wheel.wheelModel.position.x}");
    }
}

Rigidbody AddTrack(string side, float x)
{
    GameObject track = new GameObject("Track" + side);
    track.transform.SetParent(tank.transform);
    track.transform.localPosition = new Vector3(x, 0, 0);
    GameObject wheel = new GameObject("Wheel" + side);
    wheel.transform.SetParent(track.transform);
    wheel.AddComponent<WheelCollider>();
    // The model has no parent, so its position is its own world position and is not taken relative
    // to the track.
    wheel.AddComponent<WheelControl>().wheelModel = new GameObject("Model" + side).transform;
    return track.AddComponent<Rigidbody>();
}
