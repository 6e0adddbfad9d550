/*
 * Represents an invalid class error with no state beyond Rad2dException. Its constructors differ
 * only in whether they pass a log, which the base writes to while the exception is built.
 */
using System;
using Valnovex.RAD2D.Logging;
using System.Runtime.Serialization;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class Rad2dInvalidClass : Rad2dException {
        public Rad2dInvalidClass(string message, RADAutomationLog logfile) : base(message, logfile) {
            
        }

        public Rad2dInvalidClass(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        /// <summary>
        /// Keeps innerException as InnerException and writes no log entry.
        /// </summary>
        public Rad2dInvalidClass(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {
            
        }

        protected Rad2dInvalidClass(SerializationInfo info, StreamingContext context) : base(info, context) {
            
        }
    }
}
