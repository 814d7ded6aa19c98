// The start: plays Unity's part for the game's scripts. It starts at scene 01.Intro, as a phone
// would, then reads commands from standard input, one a line (see README.md).
using System;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var host = new GameHost(Console.Out);
            host.Start(args.Length > 0 ? args[0] : "01.Intro");
            string line;
            while (!host.Quit && (line = Console.ReadLine()) != null)
                host.Execute(line);
            host.Stop();
            return 0;
        }
    }
}
