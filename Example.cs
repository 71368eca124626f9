#!/usr/bin/env dotnet
#:include */*.cs
// Plays the engine's part: a rocket at the origin homes on a target at (X, Y) tagged TAG until it explodes.
using UnityEngine;

var target = new Transform { position = new(float.Parse(args[0]), float.Parse(args[1]), 0) };
var rocket = new Rocket { target = target, MissileSpeed = 2 };
rocket.SendMessage("Awake");
rocket.SendMessage("Start");
while (!rocket.gameObject.destroyed)
{
    rocket.Step();
    if (Vector3.Distance(rocket.transform.position, target.position) < 0.5f) rocket.SendMessage("OnTriggerEnter2D", new Collider2D { tag = args[2] });
}
System.Console.WriteLine($"Exploded after {Time.time:F1} s");
