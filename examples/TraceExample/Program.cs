/*
 * Writes the per-user registry switch under the application's name, then drives the shared
 * automation log through one traced static call. It opens the trace file, starts the function,
 * logs two parameters and a note, passes a COM failure through Logger.HandleRADError and prints
 * what it throws, then closes the function and the trace. Last, it prints the path and text of the
 * newest matching XML file in the temp folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Logging;

namespace TraceExample
{
    /// <summary>
    /// Traces one API call the way the drafting application's automation API does.
    /// </summary>
    internal static class Program
    {
        private const string ApplicationName = "RAD2D Example";

        private static void Main()
        {
            // The switch a user sets: bit 1 traces calls.
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Pelrenor\Applications\" + ApplicationName + @"\RADAPILogging"))
            {
                key.SetValue("LoggingOptions", 1, RegistryValueKind.DWord);
            }

            RADAutomationLog log = RADAutomationLog.Instance;
            log.ApplicationName = ApplicationName;
            // The second argument names the trace file, which is why the lookup below searches for
            // the application name.
            log.LogInprocStartToFile("1.0", ApplicationName);

            log.LogStaticFunctionStart("Document.AddLine", 2);
            log.LogParameter("I", new[] { 0.0, 0.0, 10.0, 5.0 });
            log.LogParameter("I", (object)"Layer 1");
            log.LogComment("Adding a line", CommentType.Information);
            // The catch keeps a thrown exception from skipping the two closing calls, which leave
            // the trace unfinished if they never run.
            try
            {
                Logger.HandleRADError(new COMException("The application refused the layer.", unchecked((int)0x80070057)), "Document.AddLine");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType() + ": " + e.Message);
            }
            log.LogStaticFunctionEnd("Document.AddLine");
            log.LogInprocEndToFile();

            // Ordering by last write time picks the newest run's file; Last throws if no file
            // matches.
            string traceFile = Directory.GetFiles(Path.GetTempPath(), ApplicationName + "*.xml").OrderBy(File.GetLastWriteTimeUtc).Last();
            Console.WriteLine(traceFile);
            Console.WriteLine(File.ReadAllText(traceFile));
        }
    }
}
