/*
 * Signals a COM object that was not released. Its constructors hand the message, inner exception
 * or serialized state to Rad2dException, and those given a log also record the text there.
 */
using Valnovex.RAD2D.Logging;
using System;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class RAD2dComObjNotReleased : Rad2dException {
        /// <summary>
        /// sMessage is the Message and is logged.
        /// </summary>
        public RAD2dComObjNotReleased(String sMessage, RADAutomationLog logfile) : base(sMessage) {
            // Logging happens here, after base(sMessage) has finished, which gives the same result
            // as the base two-argument overload. A null logfile throws NullReferenceException at
            // this point.
            logfile.LogException(sMessage);
        }

        public RAD2dComObjNotReleased(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        /// <summary>
        /// This overload writes no log entry.
        /// </summary>
        public RAD2dComObjNotReleased(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected RAD2dComObjNotReleased(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }
    }
}
