using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityStandardAssets.Water;

/// <summary>
/// The scenes' builders: each creates the objects that the scene would hold and sets the scripts'
/// fields as the scene would. Every object stands on the ground plane (y = 0); the level's rows
/// run along x, ten units apart, so that each target can be reached and faced alone.
/// </summary>
public static class Scenes
{
    public const string Menu = "MainMenu";

    /// <summary>The names of the objects whose showing the start reports: the UI, and what the player sees happen.</summary>
    public static readonly HashSet<string> Shown = new HashSet<string> { "MenuUI(Clone)" };

    public static void Register()
    {
        Host.Register(Menu, BuildMenu);
        Host.Register("GamePlay", BuildLevel);
        Host.Register("GamePlay 1", BuildLevel);
    }

    static GameObject Make(string name, bool active = true, Transform parent = null, Vector3 position = default, string tag = null, float radius = 0)
    {
        var go = new GameObject(name);
        go.tag = tag ?? go.tag;
        go.transform.position = position;
        go.transform.parent = parent;
        if (radius > 0) go.AddComponent<Collider>().radius = radius;
        go.SetActive(active);
        return go;
    }

    static GameObject Shows(string name, bool active = false)
    {
        Shown.Add(name);
        return Make(name, active);
    }

    static void BuildMenu()
    {
        var menu = Make("MainMenuManager");
        menu.AddComponent<AudioSource>();
        var manager = menu.AddComponent<MainMenuManager>();
        manager.QuitDialog = Shows("QuitDialog");
        manager.tipsdialog = Shows("tipsdialog");
        manager.modepanel = Shows("modepanel");
        manager.easyhightlight = Shows("easyhightlight");
        manager.dificulthightlight = Shows("dificulthightlight");
        manager.Loading = Shows("Loading", true);
        Make("MenuSceneLoader").AddComponent<MenuSceneLoader>().menuUI = Host.Prefab(Make("MenuUI"));
    }

    static void BuildLevel()
    {
        var player = Make("Player", tag: "Player", radius: 0.5f);
        player.AddComponent<PlayerScript>();
        var camera = Make("Camera", parent: player.transform, tag: "MainCamera");
        var ray = camera.AddComponent<raycasthit>();
        ray.Hand = Shows("Hand");
        ray.textss = Shows("textss");
        ray.keysimage = Enumerable.Range(1, 12).Select(i => Shows("keyhint" + i)).ToArray();
        for (int i = 1; i <= 12; i++)
        {
            // The held keys Key, Key2 ... Key12, shown in the camera's view while carried.
            typeof(raycasthit).GetField(i == 1 ? "Key" : "Key" + i).SetValue(ray, Make("HeldKey" + i, false, camera.transform));
        }
        var doors = Enumerable.Range(0, 14).Select(i =>
        {
            var door = Make("door" + i, position: new Vector3(10 * i, 0, 40), tag: "door" + i, radius: 0.8f);
            door.AddComponent<Animator>();
            door.AddComponent<AudioSource>().enabled = false;
            return door;
        }).ToArray();
        // The locked doors that swing open, then the four final doors.
        ray.Door = new[] { 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 }.Select(i => doors[i]).ToArray();
        ray.churail = Shows("churail");
        ray.floatingObj = new[] { Shows("floatingObj") };
        ray.thundersound = Shows("thundersound");
        ray.jasonroomopensound = Shows("jasonroomopensound");
        Make("wall", position: new Vector3(0, 0, 3), radius: 1);

        var keys = Make("Keymanager").AddComponent<Keymanager1>();
        keys.mainhall = Enumerable.Range(0, 10).Select(i => Make("mainhall" + i, position: new Vector3(10 * i, 0, 80))).ToArray();
        // The door keys' prefabs, for door1, door4 and door3.
        keys.keys = new[] { "Key", "Key3", "Key2" }.Select(k => Host.Prefab(Make(k, tag: k, radius: 0.3f))).ToArray();
        keys.doorkey1 = keys.keys[0];
        keys.doorkey2 = keys.keys[1];
        keys.doorkey3 = keys.keys[2];
        keys.livingrookKeys = Enumerable.Range(0, 3).Select(i => Make("Key4", false, position: new Vector3(10 * i, 0, 100), tag: "Key4", radius: 0.3f)).ToArray();
        keys.StearlivingrookKeys = Enumerable.Range(0, 3).Select(i => Make("Key5", false, position: new Vector3(10 * i, 0, 120), tag: "Key5", radius: 0.3f)).ToArray();
        for (int i = 6; i <= 12; i++) Make("Key" + i, position: new Vector3(10 * (i - 6), 0, 60), tag: "Key" + i, radius: 0.3f);

        // The enemy waits in the room behind door2.
        var enemy = Make("jason", position: new Vector3(20, 0, 50));
        enemy.AddComponent<NavMeshAgent>();
        enemy.AddComponent<Animator>();
        enemy.AddComponent<AudioSource>().enabled = false;
        enemy.AddComponent<jasonEnemy>();
        Make("hitpointtwo", parent: enemy.transform, position: new Vector3(20, 1.5f, 50), tag: "hitpointtwo");

        var ui = Make("UIManager").AddComponent<UIManager>();
        ui.HandDrop = Shows("HandDrop");
        ui.levelfailedpanel = Shows("LevelFailed");
        Make("retry", parent: ui.levelfailedpanel.transform).AddComponent<LevelReset>();
        ui.levelcompletepanel = Shows("LevelComplete");
        ui.hint3panel = Shows("hint3");

        var hint = Make("textcheck", position: new Vector3(-30, 0, 0), radius: 3);
        hint.GetComponent<Collider>().isTrigger = true;
        hint.AddComponent<textcheck>();

        var water = Make("water", position: new Vector3(-50, 0, 0));
        water.AddComponent<WaterBase>().sharedMaterial = new Material();
        water.AddComponent<GerstnerDisplace>();
        var light = Make("light");
        light.transform.rotation = Quaternion.LookRotation(new Vector3(1, -2, 1));
        water.AddComponent<SpecularLighting>().specularLight = light.transform;
    }
}
