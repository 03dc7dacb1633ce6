// Stand-in for the game (a host program that is not rebuilt here). It records the arguments it
// was started with, one line per start, in launched.txt beside itself, and exits.
using System;
using System.IO;

namespace Game
{
    static class Program
    {
        static void Main(string[] args)
        {
            // Started under Mono by a path with backslashes, the exe's location keeps them.
            string exe = typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar);
            string log = Path.Combine(Path.GetDirectoryName(exe), "launched.txt");
            File.AppendAllText(log, string.Join(" ", args) + Environment.NewLine);
        }
    }
}
