/*
 * Appends timestamped, level-tagged messages to a file beside the executable and drops those below
 * a minimum level. Every public write passes the level check and then the two WriteLine helpers,
 * which open, append and close the file for each line, so no file handle is held between calls.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Evmevan.DotTail
{
    public class AppLog
    {
        /// <summary>
        /// Ordered from least to most severe. A message passes when Level is at or below the
        /// message's own level, so Any, the default value, lets everything through.
        /// </summary>
        public enum Levels
        {
            Any,
            Debug,
            Info,
            Warn,
            Error
        }

        private string _fileName;

        private Levels _level;

        public AppLog(string fileName)
        {
            _fileName = Application.StartupPath + "\\" + fileName;
        }

        public Levels Level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// For example, with Level set to Warn the test Warn (3) &lt;= Debug (1) is false, so debug
        /// lines are dropped while warnings and errors are still written.
        /// </summary>
        public bool IsDebugEnabled
        {
            get { return Level <= Levels.Debug; }
        }

        public bool IsInfoEnabled
        {
            get { return Level <= Levels.Info; }
        }

        public bool IsWarnEnabled
        {
            get { return Level <= Levels.Warn; }
        }

        public bool IsErrorEnabled
        {
            get { return Level <= Levels.Error; }
        }

        public void Debug(string msg)
        {
            if (IsDebugEnabled)
            {
                Debug(msg, null);
            }
        }

        public void Debug(string msg, Exception ex)
        {
            if (IsDebugEnabled)
            {
                WriteLine(Levels.Debug, msg, ex);
            }
        }

        public void Info(string msg)
        {
            Info(msg, null);
        }

        public void Info(string msg, Exception ex)
        {
            if (IsInfoEnabled)
            {
                WriteLine(Levels.Info, msg, ex);
            }
        }

        public void Warn(string msg)
        {
            Warn(msg, null);
        }

        public void Warn(string msg, Exception ex)
        {
            if (IsWarnEnabled)
            {
                WriteLine(Levels.Warn, msg, ex);
            }
        }

        public void Error(string msg)
        {
            Error(msg, null);
        }

        public void Error(string msg, Exception ex)
        {
            if (IsErrorEnabled)
            {
                WriteLine(Levels.Error, msg, ex);
            }
        }

        /// <summary>
        /// The exception text is written as a second line with the same level.
        /// </summary>
        void WriteLine(Levels level, string msg, Exception ex)
        {
            WriteLine(level, msg);
            if (ex != null)
            {
                WriteLine(level, ex.ToString());
            }
        }

        void WriteLine(Levels level, string msg)
        {
            try
            {
                FileInfo fi = new FileInfo(_fileName);
                // Once the file is larger than 1,048,576 bytes it is deleted, so the next line
                // starts a fresh file. Failures in this block go to standard error instead of
                // reaching the caller.
                if (fi.Exists && fi.Length > (1024 * 1024))
                {
                    fi.Delete();
                }
                using (StreamWriter sw = File.AppendText(_fileName))
                {
                    sw.WriteLine("[" + DateTime.Now.ToString() + "] " + level + " - " + msg);
                }
            }
            catch (Exception ex2)
            {
                Console.Error.WriteLine("Error writing to log file: " + this._fileName);
                Console.Error.WriteLine(ex2.ToString());
            }
        }
    }
}
