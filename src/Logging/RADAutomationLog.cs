/*
 * Records a trace of automation calls as an indented XML file in the user's temp folder, or does
 * nothing when the registry option for the application is off. IsLogging reads the registry once
 * per instance and caches the result, and every write method checks it first. LogInprocStartToFile
 * opens the file and must run before the others, which skip or fail while no file is open. Entries
 * are then appended in call order, with LogFunctionStart and LogFunctionEnd opening and closing
 * nested Function elements. LogInprocEndToFile closes the file. The XmlTextWriter is static, so
 * every instance writes into the one file opened last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;

using Valnovex.RAD2D.Utilities.LoggingSwitch;
using Microsoft.Win32;

namespace Valnovex.RAD2D.Logging
{
    /// <summary>
    /// RAD Automation Logging prod code
    /// </summary>
    public class RADAutomationLog
    {
        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public RADAutomationLog() 
        {
        }
        #endregion

        #region data fields

        /// <summary>
        /// Tracks if the registry has been checked for the application logging options
        /// </summary>
        private bool checkRegistry = true;

        /// <summary>
        /// indicates if logging is enabled
        /// </summary>
        private bool loggingEnabled = false;

        /// <summary>
        /// File Path for the log file
        /// </summary>
        private string logFilePath = Path.GetTempPath();

        /// <summary>
        /// application name 
        /// </summary>
        private string applicationName = "RAD Application";

        /// <summary>XML Text Writer</summary>
        static private XmlTextWriter Writer = null;

        /// <summary>Level of Logging </summary>
        private LevelLogging m_level = LevelLogging.LogInformation;

        #endregion

        #region Properties

        /// <summary>
        /// gets/sets String from Caller 
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return this.applicationName;
            }
            set
            {
                // The name becomes part of the registry path that IsLogging reads, so null, empty
                // or whitespace-only names are rejected with an exception.
                if (String.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentNullException("applicationName");
                }
                this.applicationName = value;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds a label from the runtime type's full name, for example "Object type :
        /// System.String" for a string argument. A null argument throws, because GetType is called
        /// on it.
        /// </summary>
        private string FormatObjectForLogging(object DO)
        {
            return "Object type : " + DO.GetType();
        }
        #endregion

        #region RAD SmartPlant Logging Methods
        /// <summary>
        /// Check whether RadLogging is enabled or not
        /// </summary>
        /// <returns>logging status</returns>
        public bool IsLogging()
        {
            // The registry is read only on the first call. Afterwards the cached loggingEnabled is
            // returned, so changes made to the registry option later have no effect on this
            // instance.
            if (checkRegistry == true)
            {
                // check the registry for the application
                if (!String.IsNullOrWhiteSpace(this.ApplicationName))
                {
                    // The key lives under HKEY_CURRENT_USER and is built from the ApplicationName
                    // property, not from the name passed to LogInprocStartToFile.
                    string loggingRegPath = @"Software\Pelrenor\Applications\" + this.ApplicationName + @"\RADAPILogging";
                    object regValue = null;
                    // OpenSubKey returns null when the key does not exist, which leaves regValue
                    // null and logging disabled.
                    RegistryKey key = Registry.CurrentUser.OpenSubKey(loggingRegPath);
                    if (key != null)
                    {
                        regValue = key.GetValue("LoggingOptions");
                    }

                    if (regValue != null)
                    {
                        // The stored LoggingOptions value is read as a set of LoggingFlags bits.
                        LoggingFlags flags = (LoggingFlags)regValue;
                        // Any non-zero flag combination switches logging on. Zero, or a missing
                        // value, keeps the default of false.
                        if (!flags.Equals((LoggingFlags)0x00))
                        {
                            this.loggingEnabled = true;
                            // The level is LogError only when both the Logging and Exceptions bits
                            // are set. Any other non-zero combination gives LogInformation, which
                            // decides which LogException(string, LevelLogging) calls are written.
                            if (flags.HasFlag(LoggingFlags.Logging) && flags.HasFlag(LoggingFlags.Exceptions))
                            {
                                this.m_level = LevelLogging.LogError;
                            }
                            else
                            {
                                this.m_level = LevelLogging.LogInformation;
                            }
                        }
                    }

                    // The key is closed whether or not the value existed, so the registry handle
                    // does not stay open.
                    if (key != null)
                    {
                        key.Close();
                    }

                    // A missing key or value is cached as disabled too, so the lookup never
                    // repeats.
                    checkRegistry = false;
                }
            }
                
            return this.loggingEnabled;
        }

        /// <summary>
        /// Start the logging process
        /// </summary>
        /// <param name="applicationVersion">Version of the application</param>
        /// <param name="applicationName">Name of calling application</param>
        public void LogInprocStartToFile(string applicationVersion, string applicationName)
        {
            // Both arguments are checked before the registry, so invalid input throws even when
            // logging is off.
            if (String.IsNullOrWhiteSpace(applicationVersion))
            {
                throw new ArgumentNullException("Parameter applicationVersion is empty or null");
            }
            if (String.IsNullOrWhiteSpace(applicationName))
            {
                throw new ArgumentNullException("Parameter applicationName is empty or null");
            }
            // When logging is off, no file is created and Writer keeps whatever value it already
            // had.
            if (this.IsLogging())
            {
                DateTime dt = DateTime.Now;

                // create the file name with tick count
                string LogFullPathFile = Path.Combine(this.logFilePath, (applicationName + dt.Ticks.ToString() + ".xml"));
                // The file is named from the applicationName argument, the current tick count and
                // ".xml". For example, "Draw" with 637000000000000000 ticks gives
                // "Draw637000000000000000.xml" in the temp folder. A null encoding makes
                // XmlTextWriter write UTF-8. A trace still open is closed first, so its file is
                // complete and released.
                LogInprocEndToFile();
                Writer = new XmlTextWriter(LogFullPathFile, null);
                Writer.WriteStartDocument();
                // Formatting is set after WriteStartDocument, but it still applies to every
                // element written after this point.
                Writer.Formatting = Formatting.Indented;
                Writer.WriteComment("\n===================================================================================\nRAD API Logging\n===================================================================================\n");
                // The XML and RAD_API_Logging elements are left open on purpose. All later entries
                // nest inside them until Close ends them.
                Writer.WriteStartElement("XML");
                Writer.WriteWhitespace("\n");
                Writer.WriteWhitespace("\t\t");

                Writer.WriteStartElement("RAD_API_Logging");
                Writer.WriteAttributeString("Version", applicationVersion);

                Writer.WriteStartElement("Time");
                Writer.WriteAttributeString("value", dt.ToString());
                // Only the Time element is closed here. Its value uses the current culture's date
                // and time format.
                Writer.WriteEndElement();    // Value
            }
        }

        /// <summary>
        /// Close and end logging
        /// </summary>
        public void LogInprocEndToFile()
        {
            if (this.IsLogging())
            {
                // if exceptions are catch more than once, make sure XML stream is still opened.
                if (Writer != null)
                {
                    // XmlTextWriter.Close ends every element still open, including RAD_API_Logging
                    // and XML, and then closes the file. Later calls then find no open file.
                    Writer.Close();
                    Writer = null;
                }
            }
        }

        /// <summary>
        /// Logs the start of a RAD API function
        /// </summary>
        /// <param name="sFunctionName">Name of the function being called</param>
        /// <param name="oWrapper">The wrapper object which the function is a member of</param>
        /// <param name="numParams">Number of parameters sent to the wrapper, currently not used</param>
        public void LogFunctionStart(string sFunctionName, object oWrapper, int numParams)
        {
            try
            {
                // Everything below runs inside one try, so no failure while logging is passed back
                // to the caller of the traced function.
                if (this.IsLogging())
                {
                    //check if Writer is null 
                    if (Writer == null)
                    {
                        // This throw, like the null-wrapper throw below, is caught by the outer
                        // catch of this method and only discards the entry.
                        throw new Exception("RadLogging.LogFunctionStart: XmlTextWriter object is Null");
                    }

                    string STime = null;
                    TimeSpan CurTime = DateTime.Now.TimeOfDay;
                    // The time is written without zero padding. For example, 09:05:03 becomes
                    // "9:5:3".
                    STime = CurTime.Hours.ToString() + ":" + CurTime.Minutes.ToString() + ":" + CurTime.Seconds.ToString();

                    // The Function element stays open after this method returns. The matching
                    // LogFunctionEnd closes it, so calls in between, such as parameters and notes,
                    // nest inside it.
                    Writer.WriteStartElement("Function");
                    Writer.WriteAttributeString("Name", sFunctionName);
                    Writer.WriteAttributeString("Time", STime);

                    // The wrapper is checked only after the Function element is started. A null
                    // wrapper therefore still leaves an open element, which LogFunctionEnd then
                    // closes.
                    if (oWrapper == null)
                    {
                        throw new Exception("RadLogging.LogFunctionStart: Wrapper object is Null");
                    }

                    string WrapperIdentity = null;

                    dynamic dynamicWrapper = oWrapper;
                    Type objectType = oWrapper.GetType();
                    Type baseType = oWrapper.GetType().BaseType;
                    String TypeName = baseType.ToString();

                    // Wrapped drawing objects are recognised by their base type's name containing
                    // "DrawingObjectBase". Every other object is treated as a COM object that
                    // exposes GetUniqueID.
                    if (TypeName.Contains("DrawingObjectBase") == true)
                    {
                        const BindingFlags internalGetComFromNetUnwrapping = BindingFlags.Instance | BindingFlags.NonPublic;
                        // The non-public instance method "ComfromNet" is found through reflection.
                        // If it does not exist, GetMethod returns null and the Invoke below
                        // throws, which sends control to the fallbacks.
                        MethodInfo getComFromNetInstanceMeth = objectType.GetMethod("ComfromNet", internalGetComFromNetUnwrapping);
                        try
                        {
                            // The "this" element is opened before the identity lookup, so it is
                            // open whichever fallback ends up supplying the Wrapper attribute.
                            Writer.WriteStartElement("this");    // start element - "this"
                            // unwrap the drawing object Com object and extract unique ID
                            getComFromNetInstanceMeth.Invoke(oWrapper, null);
                            // The first choice of identity is the OIDRoadmap member of the wrapper
                            // itself, resolved at run time through dynamic binding. The invoke
                            // result above is not used for it.
                            WrapperIdentity = dynamicWrapper.OIDRoadmap;
                        }
                        catch (Exception e)
                        {
                            try
                            {
                                // if not a dictionary item, unwrap the Com object and extract its key
                                dynamic dynObj = getComFromNetInstanceMeth.Invoke(oWrapper, null);
                                // If OIDRoadmap fails, the object returned by ComfromNet is
                                // invoked again, and the result of Key(true) is used as the
                                // identity.
                                WrapperIdentity = dynObj.Key(true).ToString();
                            }
                            catch (Exception ex)
                            {
                                // Failures of both lookups are swallowed, which leaves
                                // WrapperIdentity null so that the GetUniqueID fallback below is
                                // used.
                                ex.ToString();
                            }
                            e.ToString();       // debug
                        }

                        // if we have a unique ID, log it
                        if (WrapperIdentity != null)
                        {
                            Writer.WriteAttributeString("Wrapper", WrapperIdentity);
                            Writer.WriteEndElement();   // this
                        }
                        else
                        {
                            // The last resort is the wrapper's own GetUniqueID, called through
                            // dynamic binding and converted to text.
                            Writer.WriteAttributeString("Wrapper", dynamicWrapper.GetUniqueID().ToString());
                            Writer.WriteEndElement();   // this
                        }
                    }
                    else // use pure COM's objects' GetUniqueID() method
                    {
                        // Non-drawing objects get a "this" element whose Wrapper attribute is
                        // their GetUniqueID result. It is read before the element opens, so an
                        // object without it, such as this logger, leaves no "this" element open.
                        WrapperIdentity = dynamicWrapper.GetUniqueID().ToString();
                        Writer.WriteStartElement("this");    // start element - "this"
                        Writer.WriteAttributeString("Wrapper", WrapperIdentity);
                        Writer.WriteEndElement();   // this
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure ends the entry without rethrowing, so tracing never changes how the
                // traced call behaves.
                ex.ToString();  // debug
            }


        }

        /// <summary>
        /// Closes whatever element was opened last. It depends on being paired one-to-one with
        /// LogFunctionStart, because an extra or missing call shifts the nesting of everything
        /// written after it.
        /// </summary>
        public void LogFunctionEnd(string sFuntionName)
        {
            if (this.IsLogging())
            {
                try
                {
                    // if exceptions are catch more than once, make sure XML stream is still opened.
                    if (Writer != null)
                    {
                        // When no element is left open to close, WriteEndElement throws. That
                        // exception is swallowed by the catch below.
                        Writer.WriteEndElement();
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();      // debug
                }
            }
        }
        /// <summary>
        /// Logs a property read as a Function entry that has this logger as its wrapper, and
        /// returns the cached logging state so the caller can decide whether to log more.
        /// </summary>
        public bool LogGetPropertyHeaderToFile(string sPropertyName)
        {
            LogFunctionStart(sPropertyName, this, 1);
            return (IsLogging());
        }

        /// <summary>
        /// Does the same as LogGetPropertyHeaderToFile but for a property write. The caller still
        /// has to call LogFunctionEnd to close the entry.
        /// </summary>
        public bool LogSetPropertyHeaderToFile(string sPropertyName)
        {
            LogFunctionStart(sPropertyName, this, 1);
            return (IsLogging());
        }


        /// <summary>
        /// Writes one self-closing RAD_API_Exception element with an unpadded time and the message.
        /// It writes nothing when logging is off or no file is open.
        /// </summary>
        public void LogException(string logString)
        {
            if (this.IsLogging())
            {
                string STime = null;
                TimeSpan CurTime = DateTime.Now.TimeOfDay;

                STime = CurTime.Hours.ToString() + ":" + CurTime.Minutes.ToString() + ":" + CurTime.Seconds.ToString();

                if (Writer != null)
                {
                    // This element is nested inside whichever Function element is currently
                    // open, so an exception appears under the call that raised it.
                    Writer.WriteStartElement("RAD_API_Exception");
                    Writer.WriteAttributeString("Time", STime);
                    Writer.WriteAttributeString("Message", logString);
                    Writer.WriteEndElement();    // Value
                }
            }
        }

        /// <summary>
        /// Writes the message only when the level exactly equals the level taken from the registry,
        /// not when it is at or above it. For example, with m_level set to LogError, a call with
        /// LogInformation is dropped.
        /// </summary>
        public void LogException(string logString, LevelLogging level)
        {
            if (level == this.m_level)
            {
                this.LogException(logString);
            }
        }

        /// <summary>
        /// Log the data for an array passed as a parameter to a RAD API function
        /// </summary>
        /// <typeparam name="T">Array type of data</typeparam>
        /// <param name="parameterType">Type of parameter such as input, output, return </param>
        /// <param name="arrayParameter">Data of the array parameter</param>
        public void LogParameter<T>(string parameterType, IEnumerable<T> arrayParameter)
        {
            // Null arguments throw before anything is written, even when logging is disabled.
            if (arrayParameter == null)
            {
                throw new ArgumentNullException("arrayParameter");
            }
            else if (String.IsNullOrWhiteSpace(parameterType))
            {
                throw new ArgumentNullException("parameterType");
            }

            // This check tells library collection types apart from arrays and other collections.
            // For example, a type named "Valnovex.X.Items" is logged as one object parameter, while
            // "Valnovex.X.Item[]" and "System.Collections.Generic.List`1[System.String]" are
            // enumerated.
            if (arrayParameter.GetType().ToString().StartsWith("Valnovex") && !arrayParameter.GetType().ToString().EndsWith("[]"))
            {
                LogParameter(parameterType, (object)arrayParameter);
                return;
            }

            // Nothing is written while logging is off or no file is open.
            if (!this.IsLogging() || Writer == null)
            {
                return;
            }

            // Opens an ArrayParameter element that wraps one Parameter entry per member. The
            // element is closed after the loop.
            Writer.WriteStartElement("ArrayParameter");
            Writer.WriteAttributeString("Type", parameterType);
            Writer.WriteAttributeString("DataType", arrayParameter.GetType().AssemblyQualifiedName);

            foreach (T mem in arrayParameter)
            {
                string type = mem == null ? "null" : mem.GetType().ToString();

                // Members are routed by their runtime type name, so each element can be handled
                // differently from the declared type T.
                if (type.Contains("Valnovex"))
                {
                    // check if it is an enum and log the enum name
                    if (mem is Enum)
                    {
                        // Library enum members are written with their name as the value, for
                        // example a member named Red is written as "Red".
                        LogParameter(parameterType, type, mem.ToString());
                    }
                    else // log the type as the object Valnovex.XXX
                    {
                        LogParameter(parameterType, (object)mem);
                    }
                }
                else if (mem is Image)
                {
                    // Images, a Bitmap among them, are logged by their size.
                    LogImageParameter(parameterType, (Image)(object)mem);
                }
                else
                {
                    LogParameter(parameterType, type, mem == null ? null : mem.ToString());
                }
            }
            // Closes the ArrayParameter element, which returns the nesting to the enclosing
            // Function element.
            Writer.WriteEndElement();
        }

        /// <summary>
        /// Logs an image to the log file
        /// </summary>
        /// <param name="parameterType">The type of parameter to the RAD API function such as input, output, return  </param>
        /// <param name="imageParameter">Bitmap information</param>
        public void LogImageParameter(string parameterType, Image imageParameter)
        {
            // Records only the runtime image type and its size. For example, a 640 by 480 Bitmap
            // gives DataType "System.Drawing.Bitmap" and value "640,480".
            LogParameter(parameterType, imageParameter.GetType().ToString(), imageParameter.Width.ToString() + "," + imageParameter.Height.ToString());
        }

        /// <summary>
        /// Logs a parameter of type string to the log file
        /// </summary>
        /// <param name="sType">The type of log parameter to be added such as input, output, return </param>
        /// <param name="sDataType">The data type of the parameter</param>
        /// <param name="sValue">The value of the parameter</param>
        public void LogParameter(string sType, string sDataType, string sValue)
        {
            // Unlike the object overload, this one checks both the logging state and the open file
            // before writing.
            if (this.IsLogging())
            {
                try
                {
                    // make sure the log trace file has been opened
                    if (Writer != null)
                    {
                        Writer.WriteStartElement("Parameter");
                        Writer.WriteAttributeString("Type", sType);
                        Writer.WriteAttributeString("DataType", sDataType);
                        // Null and empty values are both written as the literal text "null", so
                        // they cannot be told apart from the string "null" in the log.
                        if (string.IsNullOrEmpty(sValue))
                        {
                            Writer.WriteAttributeString("value", "null");
                        }
                        else
                        {
                            Writer.WriteAttributeString("value", sValue);
                        }
                        Writer.WriteEndElement();    // Value
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();  // debug
                }
            }
        }

        /// <summary>
        /// Logs a parameter to the log file
        /// </summary>
        /// <param name="sType">The type of parameter, such as input, return, output</param>
        /// <param name="oValue">The value of the parameter</param>
        public void LogParameter(string sType, object oValue)
        {
            // Writing depends only on the shared writer being open, so this method also writes for
            // instances whose own registry check found logging disabled.
            if (Writer != null)
            {
                Writer.WriteStartElement("Parameter");
                Writer.WriteAttributeString("Type", sType);

                // A null value skips every identity lookup and is recorded with "null" for both
                // DataType and value.
                if (oValue != null)
                {
                    try
                    {
                        String sReturn = null;
                        dynamic dynamicValue = oValue;
                        Type objectType = oValue.GetType();
                        Type baseType = oValue.GetType().BaseType;
                        String TypeName = baseType.ToString();

                        // Identity is resolved the same way as in LogFunctionStart: OIDRoadmap
                        // first, then the Key(true) of the unwrapped object, then GetUniqueID.
                        if (TypeName.Contains("DrawingObjectBase") == true)
                        {
                            const BindingFlags internalGetComFromNetUnwrapping = BindingFlags.Instance | BindingFlags.NonPublic;
                            MethodInfo getComFromNetInstanceMeth = objectType.GetMethod("ComfromNet", internalGetComFromNetUnwrapping);
                            try
                            {
                                // if it is a dictionary object, unwrap & extract actual COM object Unique ID
                                getComFromNetInstanceMeth.Invoke(oValue, null);
                                // The invoke result is discarded. The identity read here comes
                                // from OIDRoadmap on the parameter object itself, through dynamic
                                // binding.
                                sReturn = dynamicValue.OIDRoadmap;
                            }
                            catch (Exception e)
                            {
                                try
                                {
                                    // if the code above ^ fails, unwrap the COM object and use its key
                                    dynamic dynObj = getComFromNetInstanceMeth.Invoke(oValue, null);
                                    // This second invoke is used only when OIDRoadmap failed.
                                    // Key(true) is then called on the unwrapped COM object.
                                    sReturn = dynObj.Key(true).ToString();
                                }
                                catch (Exception ex)
                                {
                                    ex.ToString();  // debug
                                }
                                e.ToString();  // debug
                            }

                            // The DataType attribute holds the object's ToString() result, which
                            // may or may not be its type name.
                            if (sReturn != null)
                            {
                                Writer.WriteAttributeString("DataType", oValue.ToString());
                                Writer.WriteAttributeString("value", sReturn);
                            }
                            else
                            {
                                Writer.WriteAttributeString("DataType", oValue.ToString());
                                Writer.WriteAttributeString("value", dynamicValue.GetUniqueID().ToString());
                            }
                        }
                        else // pure COM object that is not .NET wrapped
                        {
                            // Objects that are not drawing wrappers must expose GetUniqueID.
                            // Otherwise the binder throws, and the catch below leaves the
                            // Parameter element with only its Type attribute.
                            Writer.WriteAttributeString("DataType", oValue.ToString());
                            Writer.WriteAttributeString("value", dynamicValue.GetUniqueID().ToString());
                        }
                    }
                    catch (Exception e)
                    {
                        // Because the catch sits inside the element, the Parameter element is
                        // still closed below even when an identity lookup fails.
                        e.ToString();   // debug
                    }

                }
                else
                {
                    Writer.WriteAttributeString("DataType", "null");
                    Writer.WriteAttributeString("value", "null");
                }

                Writer.WriteEndElement();    // Value
            }
        }

        /// <summary>
        /// Log an exception
        /// </summary>
        /// <param name="logString">Message that contains details of the exception that was thrown by SP3D</param>
        public void LogExceptionToFile(string logString)
        {
            // Passes straight to LogException(string), so this call ignores the logging level.
            LogException(logString);
        }


        /// <summary>
        /// Uses this logger as the wrapper object, so the entry's identity depends on the lookups
        /// in LogFunctionStart rather than on a caller object.
        /// </summary>
        public void LogFunctionStartToFile(string sFunctionName, int numParams)
        {
            LogFunctionStart(sFunctionName, this, numParams);
        }
        /// <summary>
        /// Trace normal operation
        /// </summary>
        /// <param name="sFuntionName">The name of the function that ended</param>
        public void LogFunctionEndToFile(string sFuntionName)
        {
            // Kept as a separate entry point, but it only closes the most recently opened element.
            LogFunctionEnd(sFuntionName);
        }

        /// <summary>
        /// Trace a note
        /// </summary>
        /// <param name="logString">The note to trace</param>
        public void LogToFile(string logString)
        {
            // Writes a self-closing Note element with an unpadded time and the message, inside
            // whatever element is currently open.
            if (this.IsLogging())
            {
                string STime = null;
                TimeSpan CurTime = DateTime.Now.TimeOfDay;

                STime = CurTime.Hours.ToString() + ":" + CurTime.Minutes.ToString() + ":" + CurTime.Seconds.ToString();

                // make sure the log trace file has been opened
                try
                {
                    if (Writer != null)
                    {
                        // Any write failure is swallowed by the catch below, so adding a note
                        // never throws into the caller.
                        Writer.WriteStartElement("Note");
                        Writer.WriteAttributeString("Time", STime);
                        Writer.WriteAttributeString("Message", logString);
                        Writer.WriteEndElement();    // Value
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();  // debug
                }

            }
        }
        #endregion


    }
}
