/*
 * Reports an invalid SelectSet. The log-only constructor always uses one fixed text, while the
 * other overloads accept a caller's message and inner exception and pass them to Rad2dException.
 */
using Valnovex.RAD2D.Logging;
using System;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class RAD2dInvalidSelectSet : Rad2dException {

        /// <summary>
        /// The fixed text is the Message and goes to the log.
        /// </summary>
        public RAD2dInvalidSelectSet(RADAutomationLog logfile) : base("SelectSet is invalid.  Save and close document.") {
            // A null logfile makes this line throw NullReferenceException in place of this
            // exception.
            logfile.LogException(Message);
        }

        /// <summary>
        /// The base logs exceptionMessage plus the innerException text, so innerException must be
        /// non-null.
        /// </summary>
        public RAD2dInvalidSelectSet(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        public RAD2dInvalidSelectSet(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected RAD2dInvalidSelectSet(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }
    }
}
