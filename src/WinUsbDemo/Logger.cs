/*
 * Appends multi-line entries to logFile.log in the folder that holds the executing assembly. Every
 * method recomputes that path, opens the file in append mode (creating it if absent) and closes it
 * when its using block ends, so no state is kept between calls. Message swallows any exception,
 * while the Error overloads let I/O and null-argument exceptions reach the caller. Each entry
 * starts with a blank line so that records stay apart in the file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;

namespace WinUsbDemo
{
    public class Logger
    {
        /// <summary>
        /// Escreve mensagem no arquivo de log
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="message"></param>
        public static void Message(string ip, string message)
        {
            // Any failure in finding the assembly or writing the file is caught and discarded, so
            // a Message call never throws.
            try
            {
                string thisExe = Assembly.GetExecutingAssembly().Location;
                // FileInfo.Directory gives the assembly's folder, and the log path joins it to the
                // file name with a backslash, so the path is Windows-style.
                FileInfo file = new FileInfo(thisExe);

                using (StreamWriter str = new StreamWriter($"{file.Directory}\\logFile.log", true))
                {
                    str.WriteLine();
                    str.WriteLine(DateTime.Now);
                    // The level line is always Message here, and callers cannot choose another.
                    str.WriteLine(ErrorLevel.Message);
                    str.WriteLine(ip);
                    str.WriteLine(message);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Levels reach the log through WriteLine(object), so an entry shows the member's name,
        /// such as "Driver", not its number.
        /// </summary>
        public enum ErrorLevel
        {
            Driver,
            App,
            Message,
            Generic
        }

        /// <summary>
        /// Each entry is a blank line, the timestamp joined to str with " - ", the level, then the
        /// exception's message, type and stack trace. A null ex throws NullReferenceException here.
        /// </summary>
        public static void Error(string str, Exception ex, ErrorLevel errorLevel = ErrorLevel.Generic)
        {
            string thisExe = Assembly.GetExecutingAssembly().Location;
            string fileName = Path.GetDirectoryName(thisExe);
            FileInfo file = new FileInfo(thisExe);

            using (StreamWriter strW = new StreamWriter($"{file.Directory}\\logFile.log", true))
            {
                strW.WriteLine();
                strW.WriteLine(DateTime.Now + " - " + str);
                strW.WriteLine(errorLevel);
                strW.WriteLine(ex.Message);
                strW.WriteLine(ex.GetType());
                strW.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes the same six lines as the overload above, taking the exception first.
        /// </summary>
        public static void Error(Exception ex, string message, ErrorLevel errorLevel = ErrorLevel.Generic, string patch = "")
        {
            string thisExe = Assembly.GetExecutingAssembly().Location;
            string fileName = Path.GetDirectoryName(thisExe);
            FileInfo file = new FileInfo(thisExe);

            using (StreamWriter str = new StreamWriter($"{file.Directory}\\logFile.log", true))
            {
                str.WriteLine();
                str.WriteLine(DateTime.Now + " - " + message);
                str.WriteLine(errorLevel);
                str.WriteLine(ex.Message);
                str.WriteLine(ex.GetType());
                str.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Uses the fixed Generic level and a timestamp line with no message suffix.
        /// </summary>
        public static void Error(Exception ex)
        {
            string thisExe = Assembly.GetExecutingAssembly().Location;
            string fileName = Path.GetDirectoryName(thisExe);
            FileInfo file = new FileInfo(thisExe);

            using (StreamWriter str = new StreamWriter($"{file.Directory}\\logFile.log", true))
            {
                str.WriteLine();
                str.WriteLine(DateTime.Now);
                str.WriteLine(ErrorLevel.Generic);
                str.WriteLine(ex.Message);
                str.WriteLine(ex.GetType());
                str.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// When message keeps its empty default, the timestamp line still ends in " - ", for
        /// example "&lt;time&gt; - ".
        /// </summary>
        public static void Error(Exception ex, ErrorLevel errorLevel, string message = "", string patch = "")
        {
            string thisExe = Assembly.GetExecutingAssembly().Location;
            string fileName = Path.GetDirectoryName(thisExe);
            FileInfo file = new FileInfo(thisExe);

            using (StreamWriter str = new StreamWriter($"{file.Directory}\\logFile.log", true))
            {
                str.WriteLine();
                str.WriteLine(DateTime.Now + " - " + message);
                str.WriteLine(errorLevel);
                str.WriteLine(ex.Message);
                str.WriteLine(ex.GetType());
                str.WriteLine(ex.StackTrace);
            }
        }
    }
}
