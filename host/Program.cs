// The game's start: opens the title and plays from commands typed one a line (see README).
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0) PlayerPrefs.path = args[0];
        Game.Start();
        Commands.Execute("show");
        string line;
        while ((line = System.Console.ReadLine()) != null)
        {
            System.Console.WriteLine("> " + line);
            if (!Commands.Execute(line)) break;
        }
        Engine.Quit();
    }
}
