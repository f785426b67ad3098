// The start: does Unity's part for the game. It builds the scenes, runs the frames and turns the
// typed commands into pointer input. Usage: dotnet run --project example [SceneName] < commands
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        Scenes.Register();
        Host.LoadScene(args.Length > 0 ? args[0] : "Home");
        Host.Frame();
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#")) continue;
            float[] n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : float.NaN).ToArray();
            Console.WriteLine("> " + line.Trim());
            switch (w[0])
            {
                case "tap" when n.Length == 2: Pointer.Tap(n[0], n[1]); break;
                case "drag" when n.Length == 4: Pointer.Drag(n[0], n[1], n[2], n[3]); break;
                case "wait" when n.Length == 1: Host.Run(n[0]); break;
                case "key" when w.Length == 2 && w[1] == "escape": Input.PressKey(KeyCode.Escape); Host.Frame(); break;
                case "look": Console.WriteLine(Scenes.Look()); break;
                case "quit": return 0;
                default: Console.WriteLine("commands: tap x y | drag x1 y1 x2 y2 | wait seconds | key escape | look | quit"); break;
            }
        }
        return 0;
    }
}
