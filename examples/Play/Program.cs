// The start: what Unity does for this game, and no more. It registers a builder for each scene the
// game loads by name, loads the splash scene, then plays frames while it reads typed steps, one a line,
// from standard input or from the file named as its argument.
using System;
using System.IO;

public static class Program
{
    public static int Main(string[] args)
    {
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        var player = new Player();
        Console.Write(player.Start());
        string line;
        while ((line = input.ReadLine()) != null)
        {
            if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
            Console.WriteLine("> " + line.Trim());
            Console.Write(player.Step(line));
        }
        return 0;
    }
}
