using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A run of the start, with its own prefs file, fed typed commands; keeps what it prints.</summary>
public class Session
{
    public readonly List<string> Output = new List<string>();
    public readonly string Prefs;

    public Session(string prefs = null)
    {
        Prefs = prefs ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid());
        Engine.PrefsFile = Prefs;
        Engine.Log = Output.Add;
        Shell.Start();
    }

    /// <summary>Runs the commands; false once the run has ended.</summary>
    public bool Run(params string[] commands) => commands.All(Shell.Run);

    public GameObject this[string name] => Engine.Objects.Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).First();

    public T Get<T>(string name) => this[name].GetComponent<T>();

    public float Alpha(string name) => Get<tk2dSprite>(name).color.a;

    public bool Open(string name) => Get<tk2dButton>(name).enabled;

    public Vector3 At(string name) => this[name].transform.position;

    public bool Said(string text) => Output.Any(l => l.Contains(text));
}
