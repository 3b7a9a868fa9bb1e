using System;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// The start: loads the scene and plays the commands read from standard input, one per line.
    /// --log sends the game's Debug.Log lines to standard error; logged errors always go there.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            if (Array.IndexOf(args, "--log") >= 0) Debug.logWriter = Console.Error;
            var session = new Session();
            string line;
            while ((line = Console.ReadLine()) != null) Console.Write(session.Run(line));
        }
    }
}
