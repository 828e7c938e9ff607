using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: the host's part on the engine stand-in. It loads the main menu, then reads one
/// command a line, delivers it as the player's click, look or move, steps frames and prints what
/// the player would see.
/// </summary>
public static class Program
{
    const float Frame = 1 / 30f;
    const string Help = "commands: click NAME | look NAME | go NAME | wait SECONDS";

    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene(Scenes.Menu);
        Console.WriteLine(Do("wait 0"));
        string line;
        while (!Host.Quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length > 0) Console.WriteLine(Do(line.Trim()));
        }
    }

    /// <summary>Delivers one command, steps the frames it takes, and tells what is seen then.</summary>
    public static string Do(string command)
    {
        var words = command.Split(' ', 2);
        string name = words.Length > 1 ? words[1].Trim() : "";
        var target = Host.Objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        var camera = GameObject.FindWithTag("MainCamera");
        switch (words[0])
        {
            case "click":
                if (!Click(target, name)) return $"no button {name} is shown";
                break;
            case "look":
            case "go":
                var player = words[0] == "go" ? GameObject.FindWithTag("Player") : camera;
                if (target == null || !player) return $"can't {command} here";
                // Walking up to a target stops two units short of it, facing it.
                if (player != camera) player.transform.position = target.transform.position - new Vector3(0, 0, 2);
                camera.transform.LookAt(target.transform);
                break;
            case "wait" when float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                for (; seconds > Frame / 2 && !Host.Quit; seconds -= Frame) Host.Step(Frame);
                break;
            default:
                return Help;
        }
        if (!Host.Quit) Host.Step(Frame);
        return Status();
    }

    /// <summary>A button's click: its pointer handler, or else the public method of that name on a script of the scene.</summary>
    static bool Click(GameObject button, string name)
    {
        var handler = button?.GetComponent<IPointerClickHandler>();
        if (handler != null)
        {
            handler.OnPointerClick(new PointerEventData());
            return true;
        }
        var click = Host.Objects.Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents<MonoBehaviour>())
            .Select(script => (script, method: script.GetType().GetMethod(name, Type.EmptyTypes)))
            .FirstOrDefault(c => c.method != null && c.method.DeclaringType.Assembly == typeof(UIManager).Assembly);
        click.method?.Invoke(click.script, null);
        return click.method != null;
    }

    static string Status()
    {
        if (Host.Quit) return "the game has quit";
        string Names(IEnumerable<GameObject> objects) => string.Join(" ", objects.Select(go => go.name).DefaultIfEmpty("-"));
        var status = $"[{Host.SceneName}] shown: {Names(Host.Objects.Where(go => go.activeInHierarchy && Scenes.Shown.Contains(go.name)))}";
        var ray = raycasthit.instance;
        if (!ray) return status;
        var doors = Host.Objects.Where(go => go.tag.StartsWith("door")).ToList();
        status += $"\n  key in hand: {ray.PicItemsNoCheck} | open: {Names(doors.Where(go => go.activeInHierarchy && go.GetComponent<Animator>().GetBool("dooropen")))}" +
            $" | gone: {Names(doors.Where(go => !go.activeInHierarchy))}";
        if (ray.doortwocheck)
        {
            var player = GameObject.FindWithTag("Player");
            var enemy = Host.Objects.First(go => go.name == "jason");
            status += player ? $" | enemy {Vector3.Distance(player.transform.position, enemy.transform.position):0.0} away" : " | caught";
        }
        return status;
    }
}
