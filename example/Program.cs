using System;
using UnityEngine;

/// <summary>
/// Starts the game in the garage and reads commands from standard input, one a line, until the
/// input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        bool quit = false;
        Application.quitting += delegate () { quit = true; };
        Host.Start();
        Print(null);
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Print(Host.Command(line));
        }
    }

    static void Print(string said)
    {
        if (said != null)
        {
            Console.WriteLine(said);
        }
        foreach (string change in Host.Changes())
        {
            Console.WriteLine(change);
        }
    }
}
