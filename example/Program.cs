// The example program plays the Unity engine's part for the game's scripts: when a scene loads it
// builds that scene's objects with the real scripts and their Inspector values and sends them
// Start; its steps are button clicks and cars driving into triggers. It prints what a player sees.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
    static readonly string[] levels = Enumerable.Range(1, 15).Select(n => n.ToString()).ToArray();

    // The car prefabs are assets: made before any scene loads, so that no scene holds them.
    static readonly GameObject[] cars = Enumerable.Range(1, 12).Select(Car).ToArray();

    static Example() => SceneManager.sceneLoaded += Build;

    static GameObject Car(int n)
    {
        var car = new GameObject("car" + n) { tag = "Player" };
        car.AddComponent<Collider>();
        return car;
    }

    public static void Main(string[] args) => Run(args);

    /// <summary>Saves the key=value steps, opens the main menu, then takes the other steps in order.</summary>
    public static void Run(params string[] steps)
    {
        foreach (var pair in steps.Where(s => s.Contains('=')).Select(s => s.Split('=')))
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        SceneManager.LoadScene("mainmenu");
        Show();
        foreach (var step in steps.Where(s => !s.Contains('=')))
        {
            Step(step);
            Show();
        }
    }

    /// <summary>"object.method" clicks a button wired to that method; "A@B" drives A into the trigger B.</summary>
    public static void Step(string step)
    {
        var drive = step.Split('@');
        if (drive.Length == 2 && Find(drive[0])?.GetComponent<Collider>() is Collider collider && Find(drive[1]) is GameObject trigger)
        {
            trigger.SendMessage("OnTriggerEnter", collider);
            return;
        }
        var click = step.Split('.');
        var clicked = drive.Length == 1 && click.Length == 2 ? Find(click[0]) : null;
        foreach (var script in clicked?.GetComponents<MonoBehaviour>() ?? [])
        {
            var method = script.GetType().GetMethod(click[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (method != null)
            {
                method.Invoke(script, null);
                return;
            }
        }
        Console.WriteLine("no such object, method or collider: " + step);
    }

    /// <summary>The object of the active scene with that name, else with that tag.</summary>
    public static GameObject Find(string nameOrTag)
    {
        var objects = SceneManager.GetActiveScene().GetRootGameObjects();
        return objects.FirstOrDefault(o => o.name == nameOrTag) ?? objects.FirstOrDefault(o => o.tag == nameOrTag);
    }

    static void Build(Scene scene)
    {
        if (scene.name == "mainmenu") MainMenu();
        if (scene.name == "garage") new GameObject("garage").AddComponent<MenusScript>().levelname = "1";
        if (levels.Contains(scene.name)) Level();
        foreach (var o in scene.GetRootGameObjects().Where(o => o.activeSelf))
            o.SendMessage("Start");
    }

    static void MainMenu()
    {
        var levels2 = new GameObject("levels2");
        var page = levels2.AddComponent<levenew>();
        levels2.AddComponent<AudioSource>();
        page.img = Enumerable.Range(0, 15).Select(i => new GameObject("img" + i).AddComponent<Image>()).ToArray();
        page.btn = Enumerable.Range(0, 16).Select(i => new GameObject("btn" + i).AddComponent<Button>()).ToArray();
        foreach (var button in page.btn.Skip(1))
            button.interactable = false;
        new GameObject("levels").AddComponent<levelSelect>();
    }

    static void Level()
    {
        new GameObject("MainCamera") { tag = "MainCamera" };
        var main = new GameObject("MainCanvas").AddComponent<Canvas>();
        var failed = new GameObject("FailedCanvas");
        failed.AddComponent<failwala>();
        var pause = new GameObject("PauseCanvas");
        pause.SetActive(false);
        var clear = new GameObject("ClearCanvas");
        clear.SetActive(false);
        var fail = Trigger<LoadRestart>("fail");
        fail.FailedCanvas = failed;
        fail.PauseCanvas = pause;
        fail.MainCanvas = main;
        var finish = Trigger<finishscript>("finish");
        finish.FailedCanvas = failed;
        finish.PauseCanvas = pause;
        finish.MainCanvas = main;
        finish.ClearCanvas = clear;
        var spawn = new GameObject("spawn");
        spawn.transform.position = new Vector3(0, 1, -20);
        var manager = spawn.AddComponent<manager>();
        for (int n = 1; n <= cars.Length; n++)
            typeof(manager).GetField("GameObject" + n).SetValue(manager, cars[n - 1]);
    }

    static T Trigger<T>(string name) where T : MonoBehaviour, new()
    {
        var trigger = new GameObject(name);
        trigger.AddComponent<Collider>();
        trigger.AddComponent<AudioSource>();
        return trigger.AddComponent<T>();
    }

    static void Show()
    {
        var scene = SceneManager.GetActiveScene();
        var keys = new[] { "level", "car", "clear", "sound", "unity_ads", "level_ads" };
        Console.WriteLine($"scene={scene.name} timeScale={Time.timeScale} audioPaused={AudioListener.pause}" +
            string.Concat(keys.Select(k => $" {k}={PlayerPrefs.GetInt(k)}")));
        Console.WriteLine(string.Join(" ", scene.GetRootGameObjects().Select(o => o.name + (Shown(o) ? "" : "-"))));
    }

    static bool Shown(GameObject o) => o.activeSelf && o.GetComponent<Canvas>()?.enabled != false
        && o.GetComponent<Image>()?.enabled != false && o.GetComponent<Button>()?.interactable != false;
}
