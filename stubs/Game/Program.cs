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
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "launched.txt");
            File.AppendAllText(log, string.Join(" ", args) + Environment.NewLine);
        }
    }
}
