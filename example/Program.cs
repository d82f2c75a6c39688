/*
 * Boots the game with its save folder taken from GAME_DATA or "save", overridden by --data, and an
 * optional GAME_PING_HOST. It then echoes each input line, runs it, and prints the state; an
 * ArgumentException is printed and the loop continues. "quit" or the end of input stops it.
 */
using System;

/// <summary>
/// Starts the game and reads one command a line from standard input (see README).
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        var dataDir = Environment.GetEnvironmentVariable("GAME_DATA") ?? "save";
        var pingHost = Environment.GetEnvironmentVariable("GAME_PING_HOST");
        // The loop stops one short so a trailing --data without a value is ignored; the last
        // --data given wins.
        for (var i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--data") dataDir = args[i + 1];
        }

        var host = GameHost.Boot(System.IO.Path.GetFullPath(dataDir), pingHost);
        Console.Write(host.Show());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            try
            {
                if (!host.Run(line))
                {
                    break;
                }
            }
            catch (ArgumentException e)
            {
                Console.WriteLine(e.Message);
            }
            Console.Write(host.Show());
        }
    }
}
