// Starts the game in the host and reads one command a line: tap <control> [index],
// slide <slider> <value>, wait <seconds>, play <points> <chain> <plop> [done], quit.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Host host = new Host(args);
        host.Print();
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
            host.Do(line);
    }
}
