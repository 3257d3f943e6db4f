using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    // Loads a scene built by build and runs two frames of a quarter second.
    public static void Load(Action build)
    {
        Time.timeScale = 1;
        Engine.LoadScene(build);
        Engine.Frame(0.25f);
        Engine.Frame(0.25f);
    }

    // What act writes to the console.
    public static string Output(Action act)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            act();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
