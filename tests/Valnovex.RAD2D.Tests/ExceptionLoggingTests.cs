/*
 * Checks how exceptions reach the trace's E elements. LogException and its obsolete variant write
 * inside the open function element, subject to a level filter. Constructors of the library's
 * exception types given the log write their own message as they are built. Logger.HandleComError
 * maps a COMException's error code to a typed exception that wraps the original, and logs it
 * before throwing.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Exceptions;
using Xunit;

namespace Valnovex.RAD2D.Tests
{
    public class ExceptionLoggingTests
    {
        [Fact]
        public void LogException_WritesErrorInsideOpenFunction_OnlyAtTheConfiguredLevel()
        {
            XElement root = TraceFile.Record("RAD2DExceptions", log =>
            {
                log.LogStaticFunctionStart("Document.Save", 0);
                // With no level given the message is written, like the LogError call below; the
                // LogInformation call is expected to leave no entry.
                log.LogException("disk full");
                log.LogException("written at LogError", LevelLogging.LogError);
                log.LogException("not written at LogInformation", LevelLogging.LogInformation);
#pragma warning disable 618
                // The warning suppressed around this call is the one for obsolete members, yet the
                // call still writes an E element like LogException.
                log.LogExceptionToFile("old entry point");
#pragma warning restore 618
                log.LogStaticFunctionEnd("Document.Save");
            });

            // E elements sit inside the F element because they were logged between the function's
            // start and end.
            XElement function = root.Element("RAD_API_Logging").Element("F");
            Assert.Equal(new[] { "disk full", "written at LogError", "old entry point" },
                function.Elements("E").Select(e => (string)e.Attribute("M")));
        }

        [Fact]
        public void ExceptionsGivenTheLog_WriteTheirMessages()
        {
            var inner = new InvalidOperationException("inner");
            Rad2dException outer = null;
            RAD2dInvalidSelectSet selectSet = null;
            Rad2dReadOnlyObjectException readOnly = null;
            XElement root = TraceFile.Record("RAD2DSelfLogging", log =>
            {
                // A Rad2dException built with an inner exception logs "message : inner", while the
                // two parameterless types log their fixed messages.
                outer = new Rad2dException("outer", inner, log);
                selectSet = new RAD2dInvalidSelectSet(log);
                readOnly = new Rad2dReadOnlyObjectException(log);
            });

            Assert.Equal(new[]
            {
                "outer : " + inner,
                "SelectSet is invalid.  Save and close document.",
                "The RAD Object is read-only and cannot be modified."
            }, TraceFile.Errors(root));
            Assert.Same(inner, outer.InnerException);
            Assert.Equal("SelectSet is invalid.  Save and close document.", selectSet.Message);
            Assert.Equal("The RAD Object is read-only and cannot be modified.", readOnly.Message);
        }

        [Fact]
        public void HandleComError_MapsErrorCodeToTypedException_AndLogsIt()
        {
            var invalidArg = new COMException("bad argument", unchecked((int)0x80070057));
            // An error code of 9 maps to Rad2dBadArrayIndex; the code in the next line matches no
            // case here and falls through to a plain Rad2dException with "RAD method failed.".
            var badIndex = new COMException("bad index", 9);
            var unknown = new COMException("unexpected", unchecked((int)0x8000FFFF));
            Exception[] thrown = new Exception[3];
            XElement root = TraceFile.Record("RAD2DComErrors", log =>
            {
                thrown[0] = Record.Exception(() => Logger.HandleComError(invalidArg));
                thrown[1] = Record.Exception(() => Logger.HandleComError(badIndex));
                thrown[2] = Record.Exception(() => Logger.HandleComError(unknown));
            });

            Assert.IsType<RAD2dInvalidInput>(thrown[0]);
            Assert.Equal("Invalid arguments specified.\n", thrown[0].Message);
            Assert.IsType<Rad2dBadArrayIndex>(thrown[1]);
            Assert.IsType<Rad2dException>(thrown[2]);
            Assert.Equal("RAD method failed.", thrown[2].Message);
            // Every mapped exception keeps the original COMException as its inner exception.
            Assert.Equal(new Exception[] { invalidArg, badIndex, unknown }, thrown.Select(e => e.InnerException));
            string[] errors = TraceFile.Errors(root);
            Assert.Equal(3, errors.Length);
            for (int index = 0; index < errors.Length; index++)
            {
                // Logged before the throw, so the thrown exception's text adds only its stack trace.
                Assert.StartsWith(errors[index], thrown[index].ToString());
            }
        }
    }
}
