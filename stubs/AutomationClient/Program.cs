// Stand-in for the helper that watches the UI automation events of the target processes (Windows
// only). It takes its arguments as given (the host's process id, then the target names), prints one
// line for each target, then waits for "exit" on its standard input, or for the input to end.
using System;

namespace AutomationClient
{
    static class Program
    {
        static void Main(string[] args)
        {
            for (int i = 1; i < args.Length; i++)
            {
                Console.WriteLine("Watching " + args[i] + " for process " + args[0]);
            }

            string line;
            while ((line = Console.ReadLine()) != null && line != "exit")
            {
            }
        }
    }
}
