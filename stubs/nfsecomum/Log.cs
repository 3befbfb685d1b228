// Stand-in for the host program's SDK: the host's log, a file in the working folder.
using System;
using System.IO;

namespace nfsecomum
{
    public static class Log
    {
        private static readonly object trava = new object();

        /// <summary>
        /// Appends the text, behind a timestamp, to integrador_nfse.log in the working folder.
        /// </summary>
        public static void WriteLine(string texto)
        {
            lock (trava)
            {
                File.AppendAllText("integrador_nfse.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + texto + Environment.NewLine);
            }
        }
    }
}
