/*
 * Decodes the file named by the first argument and prints its text, exiting with 1 and an error
 * message if conversion fails.
 */
using System;
using System.IO;

namespace Telbetra.Version6.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string converted = null;
            using(Version6ToWideCharConverter converter = new Version6ToWideCharConverter())
            {
                if(!converter.Convert(File.ReadAllBytes(args[0]), ref converted))
                {
                    Console.Error.WriteLine("The conversion of " + args[0] + " failed.");
                    return 1;
                }
            }

            // Runs after disposal; only the decoded string is still needed.
            Console.WriteLine(converted);
            return 0;
        }
    }
}
