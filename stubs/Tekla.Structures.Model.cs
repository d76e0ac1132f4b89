// Stand-in for the CAD host's Open API model (Tekla.Structures.Model and .UI), which only works
// inside the running CAD program. The host is a process whose id TS_HOST_PID gives, and its model
// is the text file that TS_MODEL names: one selected part a line, entries NAME=VALUE separated by
// ';', a user property written user.NAME=VALUE, any other entry a report property.
namespace Tekla.Structures.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Threading;

    public class Events
    {
        public delegate void TeklaStructuresExitDelegate();

        public event TeklaStructuresExitDelegate TeklaStructuresExit;

        /// <summary>
        /// Watches the host process on a background thread and raises TeklaStructuresExit there
        /// when it ends. With no TS_HOST_PID there is no host to watch.
        /// </summary>
        public void Register()
        {
            int pid;
            if (!int.TryParse(Environment.GetEnvironmentVariable("TS_HOST_PID"), out pid))
            {
                return;
            }

            // Under Mono, WaitForExit returns at once for a process that is not a child, so poll.
            Thread watcher = new Thread(() =>
            {
                while (IsRunning(pid))
                {
                    Thread.Sleep(200);
                }

                TeklaStructuresExit?.Invoke();
            });
            watcher.IsBackground = true;
            watcher.Start();
        }

        private static bool IsRunning(int pid)
        {
            try
            {
                return !Process.GetProcessById(pid).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }

    public class Part
    {
        private readonly Dictionary<string, object> reportProperties = new Dictionary<string, object>();
        private readonly Dictionary<string, object> userProperties = new Dictionary<string, object>();

        /// <summary>
        /// Reads one line of the model. A value is an int where it reads as one, else a double
        /// where it reads as one, else a string.
        /// </summary>
        internal Part(string line)
        {
            foreach (string entry in line.Split(';'))
            {
                int equals = entry.IndexOf('=');
                if (equals < 0)
                {
                    continue;
                }

                string name = entry.Substring(0, equals).Trim();
                string text = entry.Substring(equals + 1);
                int integer;
                double number;
                object value = text;
                if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out integer))
                {
                    value = integer;
                }
                else if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    value = number;
                }

                if (name.StartsWith("user."))
                {
                    userProperties[name.Substring(5)] = value;
                }
                else
                {
                    reportProperties[name] = value;
                }
            }
        }

        public bool GetReportProperty(string name, ref string value)
        {
            return Get(name, ref value);
        }

        public bool GetReportProperty(string name, ref int value)
        {
            return Get(name, ref value);
        }

        public bool GetAllUserProperties(ref Hashtable values)
        {
            foreach (KeyValuePair<string, object> property in userProperties)
            {
                values[property.Key] = property.Value;
            }

            return true;
        }

        public bool GetAllReportProperties(ArrayList stringNames, ArrayList integerNames, ArrayList doubleNames, ref Hashtable values)
        {
            AddReportProperties<string>(stringNames, values);
            AddReportProperties<int>(integerNames, values);
            AddReportProperties<double>(doubleNames, values);
            return true;
        }

        private void AddReportProperties<T>(ArrayList names, Hashtable values)
        {
            foreach (string name in names)
            {
                T value = default(T);
                if (Get(name, ref value))
                {
                    values[name] = value;
                }
            }
        }

        private bool Get<T>(string name, ref T value)
        {
            object found;
            if (reportProperties.TryGetValue(name, out found) && found is T)
            {
                value = (T)found;
                return true;
            }

            return false;
        }
    }

    public class ProjectInfo
    {
        public bool GetStringUserProperties(ref Hashtable values)
        {
            return false;
        }

        public bool GetIntegerUserProperties(ref Hashtable values)
        {
            return false;
        }

        public bool GetDoubleUserProperties(ref Hashtable values)
        {
            return false;
        }
    }
}

namespace Tekla.Structures.Model.UI
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Linq;

    public class ModelObjectSelector
    {
        /// <summary>
        /// The parts of the model file that TS_MODEL names, one a line.
        /// </summary>
        public IEnumerator GetSelectedObjects()
        {
            string model = Environment.GetEnvironmentVariable("TS_MODEL");
            string[] lines = string.IsNullOrEmpty(model) ? new string[0] : File.ReadAllLines(model);
            return lines.Where(line => line.Trim().Length > 0).Select(line => new Part(line)).ToList().GetEnumerator();
        }
    }
}
