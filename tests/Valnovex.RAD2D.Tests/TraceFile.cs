using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Win32;
using Valnovex.RAD2D.Logging;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valnovex.RAD2D.Tests
{
    /// <summary>
    /// Switches logging on the way a user does, once per process, and records one trace file a test.
    /// </summary>
    internal static class TraceFile
    {
        internal const string ApplicationName = "RAD2D Tests";

        static TraceFile()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Pelrenor\Applications\" + ApplicationName + @"\RADAPILogging"))
            {
                key.SetValue("LoggingOptions", 3, RegistryValueKind.DWord);
            }
            RADAutomationLog.Instance.ApplicationName = ApplicationName;
        }

        internal static RADAutomationLog Log
        {
            get { return RADAutomationLog.Instance; }
        }

        /// <summary>
        /// Starts a trace named after the test, runs the calls, ends the trace and returns its root.
        /// </summary>
        internal static XElement Record(string name, Action<RADAutomationLog> calls)
        {
            string pattern = name + "*.xml";
            foreach (var old in Directory.GetFiles(Path.GetTempPath(), pattern))
            {
                File.Delete(old);
            }

            Log.LogInprocStartToFile("1.0", name);
            try
            {
                calls(Log);
            }
            finally
            {
                Log.LogInprocEndToFile();
            }

            string file = Assert.Single(Directory.GetFiles(Path.GetTempPath(), pattern));
            XElement root = XDocument.Load(file).Root;
            File.Delete(file);
            return root;
        }

        /// <summary>
        /// The messages of every E element in a trace, in order.
        /// </summary>
        internal static string[] Errors(XElement root)
        {
            return root.Descendants("E").Select(e => (string)e.Attribute("M")).ToArray();
        }
    }

    /// <summary>
    /// A caller the log can identify, as the API's wrappers are.
    /// </summary>
    public class Wrapper
    {
        private readonly string id = Guid.NewGuid().ToString();

        public string GetUniqueID()
        {
            return id;
        }
    }

    /// <summary>
    /// API objects the log knows by their base class, here without an identity to give.
    /// </summary>
    public class LoggableObject
    {
    }

    public class Sheet : LoggableObject
    {
    }

    public class DrawingObjectBase
    {
    }

    public class Line : DrawingObjectBase
    {
    }
}
