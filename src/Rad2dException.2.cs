/*
 * Serves as the base of the library's exception types and is the only place shown that writes to
 * the automation log. Overloads taking a RADAutomationLog log at construction; the others only set
 * Exception state.
 */
using System;
using Valnovex.RAD2D.Logging;

namespace Valnovex.RAD2D {
    [Serializable]
    public class Rad2dException : Exception {

        public Rad2dException(string message) : base (message) {

        }

        public Rad2dException(string message, RADAutomationLog logFile) : base(message) {
            // Because logging happens here, the entry exists even if the exception is never
            // thrown. A null logFile throws NullReferenceException.
            logFile.LogException(message);
        }

        public Rad2dException(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException) {
            // For example, "Save failed" with an inner exception logs "Save failed : " followed by
            // that exception's ToString text, which starts with its type name and message.
            logFile.LogException(exceptionMessage + " : " + innerException.ToString());
        }

        public Rad2dException(string exceptionMessage, Exception innerException) : base (exceptionMessage, innerException) {

        }

        /// <summary>
        /// Leaves Message at the default text supplied by Exception.
        /// </summary>
        public Rad2dException() {

        }

        protected Rad2dException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }
    }
}
