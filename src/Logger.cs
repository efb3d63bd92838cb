using System;
using System.IO;

namespace ArmaMySQL
{
    public static class Logger
    {
        /// <summary>
        /// Appends the line, with its time, to log.txt in the working directory.
        /// </summary>
        public static void Log(string line)
        {
            File.AppendAllText("log.txt", string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, line, Environment.NewLine));
        }
    }
}
