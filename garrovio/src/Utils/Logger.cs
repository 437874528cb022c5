/*
 * Writes messages of every level to standard output with Console.Write, with no level prefix or
 * trailing newline, so consecutive messages run together.
 */
using System;

namespace garrovio.Utils
{
    public static class Logger
    {
        public static void Info(string msg)
        {
            Console.Write(msg);
        }

        public static void Error(string msg)
        {
            Console.Write(msg);
        }

        public static void Warning(string msg)
        {
            Console.Write(msg);
        }
    }
}
