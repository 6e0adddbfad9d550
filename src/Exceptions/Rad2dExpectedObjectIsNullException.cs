/*
 * Signals that an expected object was null. It offers the full set of base overloads, including a
 * message-only one, so it can be raised with or without a RADAutomationLog; only the overloads
 * that take a log write entries.
 */
using System;
using Valnovex.RAD2D.Logging;
using System.Runtime.Serialization;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class Rad2dExpectedObjectIsNullException : Rad2dException {

        /// <summary>
        /// Builds the exception without logging.
        /// </summary>
        public Rad2dExpectedObjectIsNullException(string message) : base(message) {
        }

        /// <summary>
        /// Records message through logFile, so logFile must be non-null.
        /// </summary>
        public Rad2dExpectedObjectIsNullException(string message, RADAutomationLog logFile) : base (message, logFile) {
            
        }

        protected Rad2dExpectedObjectIsNullException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }

        public Rad2dExpectedObjectIsNullException(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        public Rad2dExpectedObjectIsNullException(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }
    }
}
