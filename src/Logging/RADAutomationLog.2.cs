using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Security;
using Microsoft.Win32;
using Microsoft.CSharp.RuntimeBinder;
using System.Xml;
using System.Collections;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Diagnostics;

namespace Valnovex.RAD2D.Logging
{
    /// <summary>
    /// Logs the output of the API calls to an XML log file.
    /// </summary>
    public sealed class RADAutomationLog
    {
        private RADAutomationLog()
        {
        }

        /// <summary>
        /// This is the instance for logging
        /// </summary>
        public static RADAutomationLog Instance
        {
            get
            {
                return instance;
            }
        }

        private static readonly RADAutomationLog instance = new RADAutomationLog();
        private bool loggingEnabled = false;
        private static XmlWriter writer = null;
        private string xmlFileName;
        private readonly string logFilePath = Path.GetTempPath();
        private bool isRegistryCheckNeeded = true;
        private string applicationName = "RAD Application";
        private string applicationVersion = "RAD Version";
        private int dictionaryCounter;
        private LevelLogging loggingLevel;

        /// <summary>
        /// This is set at construction, so calls made in the same second as startup carry no T
        /// attribute at all.
        /// </summary>
        private string previousLogTime = CurrentLogTime();

        private readonly Dictionary<string, string> compressionLibrary = new Dictionary<string, string>();

        /// <summary>
        /// TIME and PARAMETERTYPE share "T", but TIME appears only on F elements and PARAMETERTYPE
        /// only on P and A elements, so the two never meet on one element.
        /// </summary>
        private const string TIME = "T";
        private const string DATATYPE = "t";
        private const string PARAMETERTYPE = "T";
        private const string WRAPPERID = "W";
        private const string PARAMETER = "P";
        private const string VALUE = "v";
        private const string FUNCTION = "F";
        private const string ARRAY = "A";
        private const string NAME = "N";
        private const string ERROR = "E";
        private const string MESSAGE = "M";
        private const string GENERIC = "G";

        /// <summary>
        /// This property must be filled in to log the API calls to the log file.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return applicationName;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentNullException("applicationName");
                }
                applicationName = value;
            }
        }

        /// <summary>
        /// This is used to close the log if it is open and restart the logging.
        /// </summary>
        /// <param name="assemblyPath">Path of the assembly</param>
        /// <param name="testName">The name of the currently running test.</param>
        internal void CloseAndRestartLog(string assemblyPath, string testName)
        {
            try
            {
                // The writer must be closed before the move, because the file stays open while it
                // writes. The steps are close, ensure the folder exists, move, delete stale temp
                // files and reopen; a new file is opened only after the old one has been released.
                if (IsLogging() && writer != null)
                {
                    // Move the log file to the Test folder
                    var assemblyName = Path.GetFileNameWithoutExtension(assemblyPath);
                    LogInprocEndToFile();

                    try
                    {
                        // Create Output Directory if it does not exist.
                        CreateOutputDirectory(assemblyName);

                        // Move the file over to the specified directory.
                        MoveLogFile(assemblyName, testName);

                        // Cleanup all the log files that are in the temp folder
                        DeleteOldLogFiles();
                    }
                    finally
                    {
                        // Start the new log file, even when the move failed.
                        LogInprocStartToFile(applicationVersion, applicationName);
                    }
                }
            }
            catch
            {
                // Ignore any exceptions as this needs to be an atomic operation.
            }
        }

        /// <summary>
        /// Checks if logging is enabled or not.
        /// </summary>
        /// <returns>Boolean indicating whether logging is enabled.</returns>
        public bool IsLogging()
        {
            // The registry is read only once per process: the flag is cleared in the finally block
            // even when the read fails, so later registry edits or ApplicationName changes take
            // effect only after a restart. Set ApplicationName before the first call to any
            // logging method.
            if (isRegistryCheckNeeded && !string.IsNullOrWhiteSpace(ApplicationName))
            {
                var subKeyPath = "Software\\Pelrenor\\Applications\\" + ApplicationName + "\\RADAPILogging";

                object loggingOptions = null;
                RegistryKey loggingKey = null;
                try
                {
                    loggingKey = Registry.CurrentUser.OpenSubKey(subKeyPath);
                    if (loggingKey != null)
                    {
                        loggingOptions = loggingKey.GetValue("LoggingOptions");
                    }

                    if (loggingOptions != null)
                    {
                        // This unboxes the raw registry value, so only a DWORD-style integer value
                        // works. Any other value kind throws, and the catch below turns logging
                        // off.
                        LoggingFlags loggingFlags = (LoggingFlags)loggingOptions;

                        // Once enabled, this method never sets loggingEnabled back to false. Any
                        // nonzero flag combination switches tracing on.
                        if (!loggingFlags.Equals(LoggingFlags.LoggingOff))
                        {
                            loggingEnabled = true;

                            // Trace logging together with error logging means error logging level
                            if (loggingFlags.HasFlag(LoggingFlags.TraceLogging) && loggingFlags.HasFlag(LoggingFlags.ErrorLogging))
                            {
                                loggingLevel = LevelLogging.LogError;
                            }
                            else
                            {
                                loggingLevel = LevelLogging.LogInformation;
                            }
                        }
                    }
                }
                catch
                {
                    // The level keeps its previous value; only the enabled flag is reset.
                    loggingEnabled = false;
                }
                finally
                {
                    if (loggingKey != null)
                    {
                        loggingKey.Close();
                    }

                    // This runs on success, on failure and when the key is absent, so a missing
                    // key permanently means "off" for this process.
                    isRegistryCheckNeeded = false;
                }
            }

            return loggingEnabled;
        }

        #region Logging Functions

        /// <summary>
        /// This creates a new log xml file and fills it with information that all new API commands use when started.
        /// </summary>
        /// <param name="applicationVersion">takes a string as the version of the application in which the API commands are being called, for example 1.0 Beta</param>
        /// <param name="applicationName">takes a string as the name of the application in which the API commands are being called, for example RAD Application</param>
        public void LogInprocStartToFile(string applicationVersion, string applicationName)
        {
            try
            {
                if (IsLogging())
                {
                    if (string.IsNullOrWhiteSpace(applicationVersion))
                    {
                        // These throws are caught below, so invalid arguments simply leave no new
                        // file; any earlier writer stays assigned but closed.
                        throw new ArgumentNullException("Parameter applicationVersion is empty or null");
                    }
                    if (string.IsNullOrWhiteSpace(applicationName))
                    {
                        throw new ArgumentNullException("Parameter applicationName is empty or null");
                    }
                    this.applicationVersion = applicationVersion;
                    DateTime currentTime = DateTime.Now;

                    // Tick-based names keep successive traces in the temp folder apart, for
                    // example "RAD Application638...xml".
                    xmlFileName = System.IO.Path.Combine(logFilePath, applicationName + currentTime.Ticks.ToString() + ".xml");
                    var writerSettings = new XmlWriterSettings();
                    // Close writes the end tags of every element still open, including the XML and
                    // RAD_API_Logging roots and any unmatched F element, so a closed trace is
                    // always well-formed.
                    writerSettings.WriteEndDocumentOnClose = true;
                    writerSettings.Indent = true;
                    // Indent with empty IndentChars puts each element on its own line without
                    // leading spaces, keeping the file small but still line-oriented.
                    writerSettings.IndentChars = "";
                    // A trace still open is closed first, so its file is complete and released.
                    LogInprocEndToFile();
                    writer = XmlWriter.Create(xmlFileName, writerSettings);
                    if (writer != null)
                    {
                        writer.WriteStartDocument();
                        writer.WriteStartElement("XML");
                        writer.WriteStartElement("RAD_API_Logging");
                        writer.WriteAttributeString("Version", applicationVersion);
                        writer.WriteStartElement("Time");
                        writer.WriteAttributeString("value", currentTime.ToString());
                        writer.WriteEndElement();
                    }
                }
            }
            catch
            {
                // Ignore any exceptions as this needs to be an atomic operation.
            }
        }

        /// <summary>
        /// This ends and closes the xml log file created for the API.
        /// </summary>
        public void LogInprocEndToFile()
        {
            try
            {
                if (IsLogging() && writer != null)
                {
                    writer.Close();
                }
            }
            catch
            {
                // Ignore any exceptions as this needs to be an atomic operation.
            }
        }

        //Logs generic function

        /// <summary>
        /// Write a FUNCTIONSTART to the logging file.
        /// </summary>
        /// <param name="classAndMemberName">The class (for non static calls) and the method name.</param>
        /// <param name="callingObject">The object on which the generic method is being invoked on.</param>
        /// <param name="numberOfParametersIncludingReturns">The total number of parameters being passed into the generic method with the return parameter.</param>
        /// <param name="genericTypes">Type parameter to be associated with parent function</param>
        public void LogGenericFunctionStart(string classAndMemberName, object callingObject, int numberOfParametersIncludingReturns, params Type[] genericTypes)
        {
            // These checks are outside the try block, so unlike the other logging calls they throw
            // to the caller even when logging is off.
            if (string.IsNullOrWhiteSpace(classAndMemberName))
            {
                throw new ArgumentNullException("classAndMemberName");
            }

            if (callingObject == null)
            {
                throw new ArgumentNullException("callingObject");
            }

            try
            {
                if (IsLogging() && writer != null)
                {
                    LogFunctionStartPrivate(classAndMemberName, callingObject, numberOfParametersIncludingReturns);
                    writer.WriteStartElement(GENERIC);
                    for (int index = 0; index < genericTypes.Length; index++)
                    {
                        // Generic arguments become T0, T1, … on a single G element, in the order
                        // they were passed.
                        writer.WriteAttributeString(PARAMETERTYPE + index, genericTypes[index].ToString());
                    }
                    writer.WriteEndElement();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Write a FUNCTIONSTART to the logging file.
        /// </summary>
        /// <param name="sFunctionName">The class (for non static calls) and the method name.</param>
        /// <param name="oWrapper"> The wrapper calling the function.</param>
        /// <param name="numParams">Number of parameters in funtion call.</param>
        public void LogFunctionStart(string sFunctionName, object oWrapper, int numParams)
        {
            try
            {
                if (IsLogging() && writer != null)
                {
                    LogFunctionStartPrivate(sFunctionName, oWrapper, numParams);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the function start event into the log.
        /// </summary>
        /// <param name="classAndMemberName">The name of the class and the member.</param>
        /// <param name="callingObject">The object calling the function.</param>
        /// <param name="numberOfParametersIncludingReturns">The number of parameters including returns.</param>
        private void LogFunctionStartPrivate(string classAndMemberName, object callingObject, int numberOfParametersIncludingReturns)
        {
            // The F element is left open on purpose. Parameters, G and Note elements logged before
            // the matching LogFunctionEnd become its children. Every start must be paired with
            // exactly one end, or later calls nest under the wrong function.
            writer.WriteStartElement(FUNCTION);
            writer.WriteAttributeString(NAME, classAndMemberName);
            // Attributes are legal only before the first child is written, so the time and W
            // attributes must be written here, ahead of any parameter.
            LogCurrentTime();

            // This check comes after the F element is already open. The public callers swallow the
            // exception, leaving the element open until the next LogFunctionEnd.
            if (callingObject == null)
            {
                throw new Exception("RadLogging.LogFunctionStart: Wrapper object is Null");
            }

            string uniqueID = null;

            Type type = callingObject.GetType().BaseType;
            bool inheritsDrawingObjectBase = false;

            //test is einherit from DrawingObjectBase
            while (type != typeof(object) && !inheritsDrawingObjectBase)
            {
                if (type.ToString().Split('[')[0].Contains("DrawingObjectBase"))
                {
                    inheritsDrawingObjectBase = true;
                }

                type = type.BaseType;
            }

            #region TS Wrapper
            if (inheritsDrawingObjectBase)
            {
                try
                {
                    // If GetUniqueID is missing or fails, the wrapper's Key(true) is used as the
                    // identity instead.
                    uniqueID = ((dynamic)callingObject).GetUniqueID().ToString();
                }
                catch
                {
                    uniqueID = ((dynamic)callingObject).Key(true).ToString();
                }
                if (uniqueID != null)
                {
                    writer.WriteAttributeString(WRAPPERID, CompressRadObjectID(uniqueID));
                    return;
                }
                writer.WriteAttributeString(WRAPPERID, CompressRadObjectID(((dynamic)callingObject).GetUniqueID().ToString()));
                return;
            }
            try
            {
                // Objects without a GetUniqueID member get no W attribute and get a Note child
                // instead. This includes the logger itself, which the property-header and obsolete
                // methods pass in.
                writer.WriteAttributeString(WRAPPERID, CompressRadObjectID(((dynamic)callingObject).GetUniqueID().ToString()));
            }
            catch (RuntimeBinderException)
            {
                LogComment("This object cannot be logged.", CommentType.Information);
            }
            #endregion
        }

        /// <summary>
        /// This logs current time if its differnet than the last timestamp that was saved.
        /// </summary>
        private void LogCurrentTime()
        {
            var currentLogTime = CurrentLogTime();
            // A T attribute appears only when the second changes, so a reader must carry the last
            // seen time forward to later F elements.
            if (currentLogTime != previousLogTime)
            {
                writer.WriteAttributeString(TIME, currentLogTime);
                previousLogTime = currentLogTime;
            }
        }

        /// <summary>
        /// This is used to log a static function start without any wrapper object.
        /// </summary>
        /// <param name="functionName">Function name</param>
        /// <param name="numParams">Number of parameters applicable to this function.</param>
        public void LogStaticFunctionStart(string functionName, int numParams)
        {
            try
            {
                if (IsLogging() && writer != null)
                {
                    writer.WriteStartElement(FUNCTION);
                    writer.WriteAttributeString(NAME, functionName);
                    // Static calls use W="0", which the counter never issues, since it starts at
                    // 1.
                    writer.WriteAttributeString(WRAPPERID, "0");

                    var currentLogTime = CurrentLogTime();
                    // Avoid re-logging the same time stamp
                    if (currentLogTime != previousLogTime)
                    {
                        writer.WriteAttributeString(TIME, currentLogTime);
                        previousLogTime = currentLogTime;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This logs a function end call for a static function.
        /// </summary>
        /// <param name="functionName">This is the name of the function that should end.</param>
        public void LogStaticFunctionEnd(string functionName)
        {
            LogFunctionEnd(functionName);
        }


        /// <summary>
        /// Write a FUNCTIONEND to the logging file.
        /// </summary>
        /// <param name="sFuntionName">Name of the function that needs to be logged.</param>
        public void LogFunctionEnd(string sFuntionName)
        {
            try
            {
                if (IsLogging() && writer != null)
                {
                    // This closes whatever element is innermost, whatever the name passed in; the
                    // name is not written or checked.
                    writer.WriteEndElement();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This logs the name of the property being accessed inside the property get for a logged wrapper class.
        /// </summary>
        /// <param name="sPropertyName">The name of the property that is being logged.</param>
        /// <returns>Returns true if logging is enabled, false otherwise.</returns>
        public bool LogGetPropertyHeaderToFile(string sPropertyName)
        {
            // Opens an F element that the caller must close with LogFunctionEnd.
            LogFunctionStart(sPropertyName, this, 1);
            return IsLogging();
        }

        /// <summary>
        /// This logs the name of the property being accessed inside the property set for a logged wrapper class.
        /// </summary>
        /// <param name="sPropertyName">The name of the property that is being logged.</param>
        /// <returns>Returns true if logging is enabled, false otherwise.</returns>
        public bool LogSetPropertyHeaderToFile(string sPropertyName)
        {
            LogFunctionStart(sPropertyName, this, 1);
            return IsLogging();
        }

        /// <summary>
        /// Logs the exception.
        /// </summary>
        /// <param name="logString">The log string.</param>
        public void LogException(string logString)
        {
            try
            {
                if (IsLogging() && writer != null)
                {
                    // Written inside whichever element is open, so an exception appears under the
                    // call that raised it.
                    writer.WriteStartElement(ERROR);
                    writer.WriteAttributeString(MESSAGE, logString);
                    writer.WriteEndElement();
                }
            }
            catch
            {
                // Ignore any exceptions as this behavior need to be atomic.
            }
        }

        /// <summary>
        /// Logs exception
        /// </summary>
        /// <param name="logString">The string to log</param>
        /// <param name="level">The logging level</param>
        public void LogException(string logString, LevelLogging level)
        {
            // Only an exact match with the configured level is forwarded; there is no "at or
            // above" ordering.
            if (level == loggingLevel)
            {
                LogException(logString);
            }
        }

        /// <summary>
        /// This is used to log a parameter that is of type Array..
        /// </summary>
        /// <param name="parameterType">The name of the parameter. Example VisiblePart, ExtVisiblePart</param>
        /// <param name="arrayParameter">The parameter that must be logged to the file.</param>
        public void LogParameter<T>(string parameterType, IEnumerable<T> arrayParameter)
        {
            try
            {
                if (IsLogging() && writer != null)
                {
                    if (arrayParameter == null)
                    {
                        LogParameter(parameterType, "s", null);
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(parameterType))
                    {
                        throw new ArgumentNullException("parameterType");
                    }

                    // Collection types from the Valnovex namespace that are not arrays are logged
                    // as one object parameter, not element by element.
                    if (arrayParameter.GetType().ToString().StartsWith("Valnovex") && !arrayParameter.GetType().ToString().EndsWith("[]"))
                    {
                        LogParameter(parameterType, (object)arrayParameter);
                        return;
                    }

                    writer.WriteStartElement(ARRAY);
                    writer.WriteAttributeString(PARAMETERTYPE, parameterType);
                    // The A element records the collection's full assembly-qualified type. Each
                    // element is then logged as a child P with its own short type code.
                    writer.WriteAttributeString(DATATYPE, arrayParameter.GetType().AssemblyQualifiedName);

                    foreach (T o in arrayParameter)
                    {
                        string type = o == null ? "null" : CompressTypeString(o.GetType().ToString());
                        if (type.Contains("Valnovex"))
                        {
                            // Enums from that namespace are written by name, while other types
                            // from that namespace go through the object path to get a compressed
                            // identity.
                            if (o is Enum)
                            {
                                LogParameter(parameterType, type, o.ToString());
                            }
                            else
                            {
                                LogParameter(parameterType, (object)o);
                            }
                        }
                        else if (o is Image)
                        {
                            LogImageParameter(parameterType, (Image)(object)o);
                        }
                        else
                        {
                            LogParameter(parameterType, type, o?.ToString());
                        }
                    }
                    writer.WriteEndElement();
                }
            }
            catch
            {
                // Ignore any exceptions as this behavior need to be atomic.
            }
        }

        // Used to log image information... This currently does not have logging support.
        // It logs the width and height of the image alone. Will need to extend this when 
        // more is needed out of the image class.
        public void LogImageParameter(string parameterType, Image imageParameter)
        {
            if (imageParameter != null)
            {
                // The image is recorded by its size only, as "width,height", for example
                // "640,480".
                LogParameter(parameterType, imageParameter.GetType().ToString(), imageParameter.Width + "," + imageParameter.Height);
            }
            else
            {
                LogParameter(parameterType, "null", "null");
            }
        }

        /// <summary>
        /// This logs the parameter.
        /// </summary>
        /// <param name="parameterType">The type of the parameter.</param>
        /// <param name="parameterDataType">The data type of the parameter.</param>
        /// <param name="parameterValue">The data value of the parameter.</param>
        /// <remarks>
        /// Only call this method in the Instance property get or set methods of the LoggableWrapper class. This should not be called in the RadDrawingObjectWrapper class as it is will not be in sync with LogParameter(string type, object value) method and further accessed in the Enumerators.
        /// This will not expect the classes to be in sync with the currently compiled version of the API and can have incorrect logging information.
        /// </remarks>
        public void LogParameter(string parameterType, string parameterDataType, string parameterValue)
        {

            try
            {
                if (IsLogging() && writer != null)
                {
                    writer.WriteStartElement(PARAMETER);
                    writer.WriteAttributeString(PARAMETERTYPE, parameterType);
                    writer.WriteAttributeString(DATATYPE, parameterDataType);
                    if (parameterValue == null)
                    {
                        writer.WriteAttributeString(VALUE, "null");
                    }
                    else if (parameterValue == "True" || parameterValue == "False")
                    {
                        // Booleans are shortened to "T" or "F". Any other text, including "true"
                        // in lower case, is written unchanged.
                        writer.WriteAttributeString(VALUE, parameterValue[0].ToString());
                    }
                    else
                    {
                        // NUL characters cannot appear in XML attribute text, so only those at the
                        // ends are stripped. An embedded NUL still makes the write throw, and the
                        // catch below swallows it.
                        writer.WriteAttributeString(VALUE, parameterValue.Trim('\0'));
                    }
                    writer.WriteEndElement();
                }
            }
            catch
            {
                // Ignore any exceptions as this behavior need to be atomic.
            }
        }

        /// <summary>
        /// This logs a parameter that is of type object.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="value">The value.</param>
        /// <remarks>
        /// Anything added in this method needs to be replicated in the automation wrapper in LogParameter(string type, string dataType, object value).
        /// If not all the wrappers might be in sync with the currently compiled version of the API and can have incorrect logging information.
        /// </remarks>
        public void LogParameter(string type, object value)
        {
            try
            {
                if (IsLogging() && writer != null)
                {
                    // Only the seven primitive array types listed in IsArrayObject take this path.
                    // Copying into a freshly typed array and dispatching through dynamic selects
                    // the IEnumerable<T> overload at run time, so the array is logged as an A
                    // element. A static call would re-enter this object overload.
                    if (IsArrayObject(value))
                    {
                        object newArray = CreateTypedArray((Array)value);
                        ((Array)value).CopyTo((dynamic)newArray, 0);

                        LogParameter(type, (dynamic)newArray);

                        return;
                    }

                    // Strings and numeric or boolean scalars are written as plain P elements with
                    // short type codes. Single has no short code, so it keeps "System.Single".
                    if (CheckIfPrimitiveType(type, value))
                    {
                        return;
                    }

                    writer.WriteStartElement(PARAMETER);
                    writer.WriteAttributeString(PARAMETERTYPE, type);

                    if (value != null)
                    {
                        // COM objects are not queried; only a fixed marker is recorded.
                        if (value.GetType().IsCOMObject)
                        {
                            writer.WriteAttributeString(DATATYPE, "o");
                            writer.WriteAttributeString(VALUE, "COM Object");
                        }
                        else
                        {
                            string uniqueID = null;

                            // Only the direct base type is examined here, unlike the full
                            // hierarchy walk done for wrappers in LogFunctionStartPrivate. A plain
                            // System.Object has no base type and gets an empty name.
                            string baseClassName = Convert.ToString(value.GetType().BaseType);
                            if (baseClassName.Contains("LoggableObject"))
                            {
                                try
                                {
                                    uniqueID = ((dynamic)value).GetUniqueID().ToString();
                                    writer.WriteAttributeString(DATATYPE, value.ToString());
                                    writer.WriteAttributeString(VALUE, CompressRadObjectID(uniqueID));
                                }
                                catch
                                {
                                    writer.WriteAttributeString(DATATYPE, value.ToString());
                                    writer.WriteAttributeString(VALUE, "Invalid object");
                                }
                            }
                            else if (baseClassName.Contains("DrawingObjectBase"))
                            {
                                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                                MethodInfo methodInfo = value.GetType().GetMethod("ComFromNet", flags);

                                try
                                {
                                    uniqueID = ((dynamic)value).GetUniqueID().ToString();
                                }
                                catch
                                {
                                    // ComFromNet is a non-public instance method looked up by
                                    // name, and it is used only when GetUniqueID fails. When it
                                    // fails too, uniqueID stays null and the object is invalid.
                                    try
                                    {
                                        var obj = methodInfo.Invoke(value, null);
                                        uniqueID = ((dynamic)obj).Key(true).ToString();
                                    }
                                    catch
                                    {
                                    }
                                }

                                if (uniqueID != null)
                                {
                                    writer.WriteAttributeString(DATATYPE, value.ToString());
                                    writer.WriteAttributeString(VALUE, CompressRadObjectID(uniqueID));

                                }
                                else
                                {
                                    writer.WriteAttributeString(DATATYPE, value.ToString());
                                    writer.WriteAttributeString(VALUE, "Invalid object");
                                }

                            }
                            else
                            {
                                try
                                {
                                    uniqueID = ((dynamic)value).GetUniqueID().ToString();

                                    writer.WriteAttributeString(DATATYPE, value.ToString());
                                    writer.WriteAttributeString(VALUE, CompressRadObjectID(uniqueID));
                                }
                                catch
                                {
                                    writer.WriteAttributeString(DATATYPE, value.ToString());
                                    writer.WriteAttributeString(VALUE, "Invalid object");
                                }
                            }

                        }
                    }
                    else
                    {
                        writer.WriteAttributeString(DATATYPE, "null");
                        writer.WriteAttributeString(VALUE, "null");
                    }
                    writer.WriteEndElement();
                }
            }
            catch
            {
                // Ignore any exceptions as this behavior need to be atomic.
            }
        }

        /// <summary>
        /// Logs a comment, at the specified comment type.
        /// </summary>
        /// <param name="comment">The comment.</param>
        /// <param name="commentType">Type of the comment.</param>
        public void LogComment(string comment, CommentType commentType)
        {

            try
            {
                if (IsLogging() && writer != null)
                {
                    // The exception is caught below, so an empty comment writes nothing.
                    if (string.IsNullOrWhiteSpace(comment))
                    {
                        throw new ArgumentNullException("comment");
                    }

                    switch (commentType)
                    {
                        case CommentType.Information:
                            writer.WriteStartElement("Note");
                            break;
                        case CommentType.Error:
                            writer.WriteStartElement("Error");
                            break;
                        default:
                            writer.WriteStartElement("Note");
                            break;
                    }

                    writer.WriteAttributeString("Message", comment);
                    writer.WriteEndElement();
                }
            }
            catch
            {
                // Ignore any exceptions as this behavior need to be atomic.
            }
        }
        #endregion

        #region compression
        /// <summary>
        /// Each distinct identity string maps to a counter issued in order of first appearance:
        /// "1", "2", and so on. The map is never cleared, so the numbering continues across
        /// restarted trace files within one process, and a given object keeps its number.
        /// </summary>
        private string CompressRadObjectID(string input)
        {
            if (!compressionLibrary.ContainsKey(input))
            {
                dictionaryCounter++;
                compressionLibrary[input] = dictionaryCounter.ToString();
            }

            return compressionLibrary[input];
        }

        /// <summary>
        /// The short codes are s, i, b, d, h and l. Any other type name is returned in full.
        /// </summary>
        private string CompressTypeString(string typeInput)
        {
            switch (typeInput)
            {
                case "System.String":
                    return "s";
                case "System.Int32":
                    return "i";
                case "System.Boolean":
                    return "b";
                case "System.Double":
                    return "d";
                case "System.Int16":
                    return "h";
                case "System.Int64":
                    return "l";
                default:
                    return typeInput;
            }
        }

        private static string CurrentLogTime()
        {
            // Fields are not zero-padded and have one-second resolution, for example 9:05:03 gives
            // "9:5:3". Equality is the only comparison made on these strings.
            TimeSpan systemTime = DateTime.Now.TimeOfDay;
            return systemTime.Hours + ":" + systemTime.Minutes + ":" + systemTime.Seconds;
        }

        // Cleanup any old log files in temp folder.
        private void DeleteOldLogFiles()
        {
            // Only files whose names start with one of these two fixed prefixes are removed. Files
            // that are in use are skipped silently.
            var fileList = new List<string>(Directory.GetFiles(Path.GetTempPath(), "SmartSketch Application*"));
            fileList.AddRange(Directory.GetFiles(Path.GetTempPath(), "Imagineer Application*"));
            foreach (var file in fileList)
            {
                try
                {
                    File.Delete(file);
                }
                catch
                {
                    // Ignore any exceptions as this behavior need to be atomic.
                }
            }
        }

        #endregion

        // This will move the created log over and save with the proper naming based on testname.
        private void MoveLogFile(string assemblyName, string testName)
        {
            // Only the text after the last '.' in testName is kept. For example,
            // "Suite.Shapes.DrawLine" under assembly "Tests" goes to
            // C:\temp\Tests\Tests_DrawLine.xml. A name without a '.' is used whole, since -1 + 1 =
            // 0.
            var destinationPath = Path.Combine(Path.Combine(@"C:\temp\", assemblyName), assemblyName + "_" + testName.Substring(testName.LastIndexOf(".") + 1) + ".xml");
            if (File.Exists(destinationPath))
            {
                // An existing target is replaced only if it can be opened exclusively. Otherwise
                // the move is skipped and the new trace stays in the temp folder.
                if (IsFileLocked(new FileInfo(destinationPath)))
                {
                    return;
                }

                File.Delete(destinationPath);
            }

            // The closed trace is moved only once nothing else holds it open.
            if (IsFileLocked(new FileInfo(xmlFileName)))
            {
                return;
            }
            File.Move(xmlFileName, destinationPath);
        }

        // This will make sure the output directory is created.
        private void CreateOutputDirectory(string assemblyName)
        {
            if (!Directory.Exists(Path.Combine(@"C:\temp\", assemblyName)))
            {
                Directory.CreateDirectory(Path.Combine(@"C:\temp\", assemblyName));
            }
        }

        // Check if the file is locked. 
        private bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;
            int count = 0;
            bool isFileInUse = true;

            try
            {
                // Give up after 1000 attempts of 10 milliseconds each.
                while (count < 1000 & isFileInUse)
                {
                    try
                    {
                        // The exclusive open fails while any other handle is open; it is closed
                        // again right away in the finally block.
                        stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                        isFileInUse = false;
                    }
                    catch (IOException)
                    {
                        Thread.Sleep(10);
                        count++;
                    }
                }
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

            return isFileInUse;
        }


        // Check for all array types of interest
        private bool IsArrayObject(object value)
        {
            if (value == null)
            {
                return false;
            }

            string type = value.GetType().ToString();
            // Only exact runtime types match, so jagged, multidimensional and object arrays take
            // the object path.
            return type == "System.Double[]" ||
                type == "System.Int32[]" || 
                type == "System.Int16[]" ||
                type == "System.Single[]" || 
                type == "System.DateTime[]" ||
                type == "System.Byte[]" || 
                type == "System.Boolean[]";
        }

        // Used to create an unknown typed array.
        private object CreateTypedArray(Array oldArray)
        {
            if (oldArray == null)
            {
                throw new ArgumentNullException("oldArray");
            }

            switch (oldArray.GetType().ToString())
            {
                case "System.Double[]":
                    return new double[oldArray.Length];
                case "System.Int32[]":
                    return new Int32[oldArray.Length];
                case "System.Int16[]":
                    return new Int16[oldArray.Length];
                case "System.Single[]":
                    return new Single[oldArray.Length];
                case "System.DateTime[]":
                    return new DateTime[oldArray.Length];
                case "System.Byte[]":
                    return new byte[oldArray.Length];
                case "System.Boolean[]":
                    return new Boolean[oldArray.Length];
                default:
                    return new object[oldArray.Length];
            }
        }

        // Add any primitive types in the format that out converter knows about.
        private bool CheckIfPrimitiveType(string type, object value)
        {
            if (value != null)
            {
                var valuetype = value.GetType().ToString();
                switch (valuetype)
                {
                    case "System.String":
                        LogParameter(type, CompressTypeString(valuetype), (string)value);
                        return true;
                    case "System.Int16":
                    case "System.Int32":
                    case "System.Int64":
                    case "System.Boolean":
                    case "System.Double":
                    case "System.Single":
                        LogParameter(type, CompressTypeString(valuetype), value.ToString());
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the exception information to the log file
        /// </summary>
        /// <param name="logString">String to log</param>
        [Obsolete("This method is obsolete. Please use Logger.LogException for similar functionality.")]
        public void LogExceptionToFile(string logString)
        {
            LogException(logString);
        }

        /// <summary>
        /// Writes the log content to the log file when a function starts
        /// </summary>
        /// <param name="sFunctionName">The function name</param>
        /// <param name="numParams">The number of parameters for the function</param>
        [Obsolete("This method is obsolete. Please use Logger.LogFunctionStart for similar functionality.")]
        public void LogFunctionStartToFile(string sFunctionName, int numParams)
        {
            LogFunctionStart(sFunctionName, this, numParams);
        }

        /// <summary>
        /// Writes the log content to the log file when an end of a function
        /// </summary>
        /// <param name="sFuntionName">The end of the function</param>
        [Obsolete("This method is obsolete. Please use Logger.LogFunctionEnd for similar functionality.")]
        public void LogFunctionEndToFile(string sFuntionName)
        {
            LogFunctionEnd(sFuntionName);
        }

        /// <summary>
        /// Used for free form textual input, logged as an information comment.
        /// </summary>
        /// <param name="comment">Comment to be logged in the log file</param>
        public void LogToFile(string comment)
        {
            LogComment(comment, CommentType.Information);
        }

        /// <summary>
        /// Formats the object for logging.
        /// </summary>
        /// <param name="DO">The DrawingObject.</param>
        [Obsolete("This method is obsolete. This functionality will no longer be supported.")]
        private string FormatObjectForLogging(object DO)
        {
            return ("Object type : " + DO.GetType());
        }
    }
}
