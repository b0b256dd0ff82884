using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example as a device would and feeds it the player's commands.</summary>
static class Play
{
    public static StringWriter Output;

    public static void Start(params string[] args)
    {
        Console.SetOut(Output = new StringWriter());
        Program.Start(args);
    }

    /// <summary>Through the main menu into the city.</summary>
    public static void City(params string[] args)
    {
        Start(args);
        Do("type NickNameField ann", "click Set", "click Host");
    }

    /// <summary>Signed in as ann, in the city, hosting.</summary>
    public static void Host()
    {
        City("--email", "ann@example.com", "--password", "secret");
        Do("click HUDHost");
    }

    public static void Do(params string[] commands)
    {
        foreach (var command in commands)
            Program.Command(command);
    }

    public static T Find<T>(string name) where T : Component => Object.FindObjectsOfType<T>().FirstOrDefault(c => c.name == name);

    public static bool Shown(string canvas) => Find<Canvas>(canvas) is Canvas c && c.enabled;
}
