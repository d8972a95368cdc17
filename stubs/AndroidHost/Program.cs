// Stand-in for the phone: starts the app's launcher activity as Android would, then reads the
// user's actions from standard input, one command a line, until "quit" or the end of input.
// Run: dotnet run --project stubs/AndroidHost   (commands: see README)
using System;

namespace AndroidHost
{
    public static class Program
    {
        public static void Main()
        {
            var phone = Phone.Launch();
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                if (line.Trim().Length == 0)
                    continue;
                var output = phone.Run(line);
                if (output.Length > 0)
                    Console.WriteLine(output);
            }
        }
    }
}
