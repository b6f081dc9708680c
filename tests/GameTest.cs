using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh, as the start does, and plays it with the start's typed commands.</summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        PlayerMovement.switchLanes = true;
        UnityEngine.Random.InitState(7);
        Console.SetOut(output);
        Shell.Start();
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    protected string Play(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (var command in commands) Shell.Execute(command);
        return output.ToString().Substring(from);
    }

    protected static T Get<T>(string name) => Shell.Find(name).GetComponent<T>();

    public void Dispose() => Console.SetOut(console);
}
