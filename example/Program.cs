using System;
using UnityEngine;

/// <summary>
/// Starts the game on the engine stand-in and reads one command a line from standard input.
/// Usage: dotnet run --project example -- [--prefs FILE]
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Host.Start(args.Length == 2 && args[0] == "--prefs" ? args[1] : null);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            Host.Execute(line);
        PlayerPrefs.Save();
    }
}
