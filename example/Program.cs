// Starts the game: the Menu scene, then one typed line at a time (see README.md) until the input ends.
using System;
using UnityEngine;

class Program
{
    static void Main(string[] args)
    {
        // Saves go to the file named by the first argument, else to playerprefs.txt here.
        if (args.Length > 0) PlayerPrefs.FilePath = args[0];
        foreach (var line in Host.Start()) Console.WriteLine(line);
        string input;
        while ((input = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected) Console.WriteLine("> " + input);
            foreach (var line in Host.Do(input)) Console.WriteLine(line);
        }
        // As Unity writes the saves when the application quits.
        PlayerPrefs.Save();
    }
}
