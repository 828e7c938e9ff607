using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in's scene, time and prefs are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts clean, on the start's scenes, and drives them with the start's commands.</summary>
public abstract class GameTest
{
    protected readonly StringWriter log = new StringWriter();

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(AppContext.BaseDirectory, "test-prefs.txt"));
        PlayerPrefs.DeleteAll();
        Host.Quit = false;
        raycasthit.handcheck = false;
        Console.SetOut(log);
        Scenes.Register();
    }

    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Do("wait 0");
    }

    protected static string Do(string command) => Program.Do(command);

    protected static GameObject Obj(string name) => Host.Objects.First(go => go.name == name);

    protected static bool Shown(string name) => Host.Objects.Any(go => go.name == name && go.activeInHierarchy);
}
