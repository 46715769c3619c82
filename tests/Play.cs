using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example's scenes with its own commands.
static class Play
{
    public static List<string> Run(params string[] commands) => commands.SelectMany(Program.Run).ToList();

    // Active or not.
    public static GameObject Obj(string name) => Engine.objects.First(o => o.name == name);

    public static T Part<T>(string name) => Obj(name).GetComponent<T>();

    // Compass heading of a direction on the ground, in degrees.
    public static double Heading(Vector3 v) => Math.Atan2(v.x, v.z) * 180 / Math.PI;

    public static double Turned(double from, double to) => ((to - from) % 360 + 360) % 360;
}
