using System;
using UnityEngine;

/// <summary>
/// The start: builds the first level, then runs one typed command a line until the input ends or
/// the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Levels.Start();
        string line;
        while (!Engine.Quitted && (line = Console.ReadLine()) != null)
        {
            Commands.Run(line);
        }
    }
}
