/*
 * Checks the four ways Logger.HandleRADError treats an exception passed with the same method name,
 * all inside one recorded trace. An out-of-memory exception comes back as a new one of the same
 * type whose message is only the name. A COMException is wrapped in RAD2dComFailure, and a
 * Rad2dStalePointerException is rethrown as the same object. Any other exception is wrapped in
 * Rad2dException, and the trace holds its text both alone and prefixed with the method name.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Exceptions;
using Xunit;

namespace Valnovex.RAD2D.Tests
{
    public class ErrorHandlingTests
    {
        [Fact]
        public void HandleRADError_MapsRethrowsOrWrapsByKind_AndLogsWhatItWraps()
        {
            var comFailure = new COMException("failed", unchecked((int)0x80004005));
            var stale = new Rad2dStalePointerException("stale");
            var invalid = new InvalidOperationException("no sheet");
            Exception[] thrown = new Exception[4];
            // Record.Exception catches each throw, so all four calls run and land in the same
            // trace.
            XElement root = TraceFile.Record("RAD2DErrorHandling", log =>
            {
                thrown[0] = Record.Exception(() => Logger.HandleRADError(new OutOfMemoryException("original"), "Line.Move"));
                thrown[1] = Record.Exception(() => Logger.HandleRADError(comFailure, "Line.Move"));
                thrown[2] = Record.Exception(() => Logger.HandleRADError(stale, "Line.Move"));
                thrown[3] = Record.Exception(() => Logger.HandleRADError(invalid, "Line.Move"));
            });

            Assert.IsType<OutOfMemoryException>(thrown[0]);
            Assert.Equal("Line.Move", thrown[0].Message);
            Assert.IsType<RAD2dComFailure>(thrown[1]);
            Assert.Equal("RAD method failed.\nLine.Move", thrown[1].Message);
            Assert.Same(comFailure, thrown[1].InnerException);
            Assert.Same(stale, thrown[2]);
            Assert.IsType<Rad2dException>(thrown[3]);
            Assert.Equal("Line.Move", thrown[3].Message);
            Assert.Same(invalid, thrown[3].InnerException);
            string[] errors = TraceFile.Errors(root);
            Assert.Contains(invalid.ToString(), errors);
            Assert.Contains("Line.Move : " + invalid, errors);
        }
    }
}
