using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh, as a new process would, and plays typed lines, returning what they
/// printed.
/// </summary>
public static class Game
{
    private static Dictionary<FieldInfo, object> _initial;

    public static string Start(bool keepSaved = false)
    {
        if (!keepSaved)
        {
            File.Delete(PlayerPrefs.FileName);
        }
        if (_initial == null)
        {
            var types = new[] { typeof(Engine), typeof(GameData), typeof(Levels) }.SelectMany(t => t.Assembly.GetTypes())
                .Where(t => !t.ContainsGenericParameters && !t.IsDefined(typeof(CompilerGeneratedAttribute))).ToList();
            types.AddRange(types.Where(t => t.IsSubclassOf(typeof(MonoBehaviour))).Select(t => typeof(Singleton<>).MakeGenericType(t)).ToList());
            _initial = types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(f => !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));
        }
        // Values and filled tables are put back as the program starts with them; other objects
        // are made anew, empty.
        foreach (var field in _initial)
        {
            var value = field.Value;
            var kept = value == null || value is string || value.GetType().IsValueType || (value is ICollection && ((ICollection)value).Count > 0);
            field.Key.SetValue(null, kept ? value : Activator.CreateInstance(value.GetType()));
        }
        return Capture(Levels.Start);
    }

    public static string Play(params string[] lines)
    {
        return Capture(() => Array.ForEach(lines, Commands.Run));
    }

    public static UI_Elements Ui { get { return GameplayUIManager.Instance.ui_Elements; } }

    public static string Menu(params string[] lines)
    {
        Start();
        return Play("wait 6") + Play(lines);
    }

    /// <summary>
    /// From the start through the menu to one second into the race of the level and car given.
    /// </summary>
    public static void Race(int level = 1, string car = "Car_2")
    {
        Start();
        GameData.UnlockedLevel = level;
        Play("wait 6", "click Menu Click PlayGame", "click " + level + " Click", "click Menu Click Touch", "click Menu Click " + car, "wait 6");
    }

    public static T Get<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    private static string Capture(Action action)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
