/*
 * Checks the XML a trace produces for each kind of log call. Each test records calls through
 * TraceFile.Record and reads the root back. A header carries the version and a time, and each
 * traced function is an F element with name, wrapper id and generic type arguments. Parameters are
 * P elements with a short type code and value, and sequences become A elements. Comments become
 * Note or Error elements. The switch test checks that the registry value turns logging on and that
 * a blank application name is refused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Valnovex.RAD2D.Tests
{
    public class LoggingTests
    {
        /// <summary>
        /// Every logged element sits under RAD_API_Logging, below the XML root.
        /// </summary>
        private static XElement Body(XElement root)
        {
            return root.Element("RAD_API_Logging");
        }

        [Fact]
        public void Switch_RegistryValueTurnsLoggingOn_BlankNameIsRefused()
        {
            Assert.True(TraceFile.Log.IsLogging());
            // A whitespace-only name throws ArgumentNullException and leaves the earlier name in
            // place, as the next assertion shows.
            Assert.Throws<ArgumentNullException>(() => TraceFile.Log.ApplicationName = " ");
            Assert.Equal(TraceFile.ApplicationName, TraceFile.Log.ApplicationName);
        }

        [Fact]
        public void TraceFile_StartAndEnd_WriteWellFormedHeader()
        {
            XElement root = TraceFile.Record("RAD2DTraceHeader", log => { });

            Assert.Equal("XML", root.Name.LocalName);
            Assert.Equal("1.0", (string)Body(root).Attribute("Version"));
            Assert.False(string.IsNullOrEmpty((string)Body(root).Element("Time").Attribute("value")));
        }

        [Fact]
        public void FunctionTracing_WritesNamesWrapperIdsAndGenericTypes()
        {
            var first = new Wrapper();
            var second = new Wrapper();
            // Calls made on a wrapper are numbered by the wrapper: the W attribute takes the next
            // integer for each new wrapper and repeats it when the same wrapper returns.
            XElement root = TraceFile.Record("RAD2DFunctions", log =>
            {
                log.LogFunctionStart("Line.Move", first, 2);
                log.LogFunctionEnd("Line.Move");
                log.LogFunctionStart("Line.Rotate", second, 2);
                log.LogFunctionEnd("Line.Rotate");
                log.LogFunctionStart("Line.Move", first, 2);
                log.LogFunctionEnd("Line.Move");
                // Static functions carry a W of "0".
                log.LogStaticFunctionStart("Document.Open", 1);
                log.LogStaticFunctionEnd("Document.Open");
                log.LogGenericFunctionStart("Sheet.Find", first, 1, typeof(int), typeof(string));
                log.LogFunctionEnd("Sheet.Find");
                // Version has no GetUniqueID, so the F element gets no W and a Note saying it
                // cannot be logged.
                log.LogFunctionStart("Plain.Call", new Version(2, 1), 0);
                log.LogFunctionEnd("Plain.Call");
            });

            var functions = Body(root).Elements("F").ToList();
            Assert.Equal(new[] { "Line.Move", "Line.Rotate", "Line.Move", "Document.Open", "Sheet.Find", "Plain.Call" },
                functions.Select(f => (string)f.Attribute("N")));
            // Only relative numbers are asserted, so the first id itself may be any integer.
            int firstId = int.Parse((string)functions[0].Attribute("W"));
            Assert.Equal((firstId + 1).ToString(), (string)functions[1].Attribute("W"));
            Assert.Equal(firstId.ToString(), (string)functions[2].Attribute("W"));
            Assert.Equal("0", (string)functions[3].Attribute("W"));
            XElement generic = functions[4].Element("G");
            Assert.Equal("System.Int32", (string)generic.Attribute("T0"));
            Assert.Equal("System.String", (string)generic.Attribute("T1"));
            Assert.Null(functions[5].Attribute("W"));
            Assert.Equal("This object cannot be logged.", (string)functions[5].Element("Note").Attribute("Message"));

            // An empty function name is refused with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => TraceFile.Log.LogGenericFunctionStart("", first, 1, typeof(int)));
        }

        [Fact]
        public void Parameters_WriteShortTypeCodesArraysImagesAndNulls()
        {
            XElement root = TraceFile.Record("RAD2DParameters", log =>
            {
                log.LogStaticFunctionStart("Document.AddLine", 8);
                log.LogParameter("I", (object)"Layer 1");
                log.LogParameter("I", (object)42);
                log.LogParameter("I", (object)true);
                log.LogParameter("I", (object)new[] { 1.5, 2.5 });
                log.LogParameter("I", new List<string> { "a", null, "b" });
                using (var image = new Bitmap(640, 480))
                {
                    log.LogImageParameter("I", image);
                }
                log.LogParameter("R", (object)null);
                log.LogParameter("R", new Version(2, 1));
                log.LogParameter("R", new Sheet());
                log.LogParameter("R", new Line());
                log.LogParameter("R", new object());
                log.LogStaticFunctionEnd("Document.AddLine");
            });

            var parameters = Body(root).Element("F").Elements("P").ToList();
            // Scalars get one-letter codes and their values, with booleans as "T". The bitmap
            // gives its type and width,height, and null gives "null" for both. Other objects give
            // a type text and "Invalid object"; for Version that text is "2.1".
            Assert.Equal(new[] { "s:Layer 1", "i:42", "b:T", "System.Drawing.Bitmap:640,480", "null:null", "2.1:Invalid object",
                    typeof(Sheet) + ":Invalid object", typeof(Line) + ":Invalid object", "System.Object:Invalid object" },
                parameters.Select(p => (string)p.Attribute("t") + ":" + (string)p.Attribute("v")));
            // The double array and the list each produce an A element whose P children use the
            // same codes, with a null item logged as "null:null".
            var arrays = Body(root).Element("F").Elements("A").ToList();
            Assert.Equal(new[] { "d:1.5", "d:2.5" }, arrays[0].Elements("P").Select(p => (string)p.Attribute("t") + ":" + (string)p.Attribute("v")));
            Assert.Equal(new[] { "s:a", "null:null", "s:b" }, arrays[1].Elements("P").Select(p => (string)p.Attribute("t") + ":" + (string)p.Attribute("v")));
        }

        [Fact]
        public void Comments_WriteNotesAndErrors_SkipEmptyText()
        {
            XElement root = TraceFile.Record("RAD2DComments", log =>
            {
                log.LogComment("Method entered", CommentType.Information);
                log.LogComment("Bad layer", CommentType.Error);
                // Whitespace-only text writes nothing.
                log.LogComment(" ", CommentType.Information);
                log.LogToFile("Free text");
            });

            Assert.Equal(new[] { "Note:Method entered", "Error:Bad layer", "Note:Free text" },
                Body(root).Elements().Where(e => e.Name != "Time").Select(e => e.Name + ":" + (string)e.Attribute("Message")));
        }
    }
}
