/*
 * Represents a type mismatch as a Rad2dException subtype with no extra members. Constructors given
 * a log record the text at once, and the protected one rebuilds an instance from
 * SerializationInfo.
 */
using Valnovex.RAD2D.Logging;
using System;
using System.Runtime.Serialization;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class RAD2dTypeMismatch : Rad2dException {
        public RAD2dTypeMismatch(String message, RADAutomationLog logfile) : base(message, logfile) {
            
        }

        /// <summary>
        /// The logged text is exceptionMessage, then " : ", then innerException.ToString().
        /// </summary>
        public RAD2dTypeMismatch(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        public RAD2dTypeMismatch(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected RAD2dTypeMismatch(SerializationInfo info, StreamingContext context) : base(info, context) {
            
        }
    }
}
