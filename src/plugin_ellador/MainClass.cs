/*
 * Entry point that only prints a greeting to the console.
 */
using System;

namespace plugin_ellador
{
    class MainClass
    {
        public static void Main(string[] args)
        {
            Console.WriteLine("Hello World!");
        }
    }
}
