using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a fresh launch: the example's own scenes on the engine stand-in, driven as a
/// player would through the example's commands, with empty PlayerPrefs and every static field
/// at its first value.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter console = new StringWriter();
    readonly TextWriter standardOut = Console.Out;

    /// <summary>The static fields of the scripts and the engine as the process started.</summary>
    static readonly Dictionary<FieldInfo, object> firstValues = typeof(GUIController).Assembly.GetTypes()
        .Where(t => !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsInitOnly && !f.IsLiteral)
        .ToDictionary(f => f, f => f.GetValue(null));

    protected GameTest()
    {
        Console.SetOut(console);
        foreach (KeyValuePair<FieldInfo, object> first in firstValues)
            first.Key.SetValue(null, first.Value);
        Host.Start(null);
    }

    public void Dispose()
    {
        Console.SetOut(standardOut);
    }

    /// <summary>What was printed: the sounds heard, the ads asked for, the logs.</summary>
    protected string Output { get { return console.ToString(); } }

    protected int Heard(string sound)
    {
        return Output.Split('\n').Count(l => l.Trim() == "sound: " + sound);
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Host.Execute(command);
    }

    /// <summary>A press on the button, as the event system makes it, with no frame run after it.</summary>
    protected static void Press(string button)
    {
        Obj(button).GetComponent<Button>().onClick.Invoke();
    }

    protected static GameObject Obj(string name)
    {
        return Engine.Objects.First(o => o.name == name);
    }

    protected static bool Shown(string name)
    {
        return Engine.Objects.Any(o => o.name == name && o.activeInHierarchy);
    }

    protected static string Text(string name)
    {
        return Obj(name).GetComponent<Text>().text;
    }

    protected static WeaponBehavior Gun(string name)
    {
        return Obj(name).GetComponent<WeaponBehavior>();
    }

    protected static FPSPlayer Player { get { return Host.Find<FPSPlayer>(); } }

    protected static GameObject Spot(int mission, int k)
    {
        return Host.Find<FPSrotateScript>().ZombiesPos[mission].GetChild(k).gameObject;
    }

    protected static float DistanceTo(int point)
    {
        return Vector3.Distance(Player.transform.position, Obj("Point" + point).transform.position);
    }

    /// <summary>Plays the mission from the main menu's level list, with that many levels unlocked.</summary>
    protected static void Mission(int mission, int unlocked = 20)
    {
        PlayerPrefs.SetInt("LevelsUnlocked", unlocked);
        Do("click Btn_Play_Pressed", "click Level" + mission, "wait 2.1");
        Assert.Equal("Gameplay", Engine.SceneName);
    }

    /// <summary>Head shots at the standing zombies, waiting for the spawns, until the mission advances.</summary>
    protected static void ClearGroup()
    {
        int mission = FPSrotateScript.CurrentMission;
        for (int i = 0; i < 100 && FPSrotateScript.CurrentMission == mission; i++)
            Do(Host.Zombies().Length > 0 ? "shoot 1 head" : "wait 0.25");
        Assert.Equal(mission + 1, FPSrotateScript.CurrentMission);
    }

    protected static bool WaitUntil(Func<bool> condition, float seconds)
    {
        for (int frame = 0; frame < seconds * 60 && !condition(); frame++)
            Engine.Frame();
        return condition();
    }
}
