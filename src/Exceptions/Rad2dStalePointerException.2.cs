/*
 * Signals a stale pointer as a Rad2dException subtype. Its overloads cover a message alone, a
 * message with a log, a message with an inner exception, all three, and serialized state, and each
 * forwards unchanged to the base.
 */
using System;
using Valnovex.RAD2D.Logging;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class Rad2dStalePointerException : Rad2dException {

        /// <summary>
        /// No log entry is made.
        /// </summary>
        public Rad2dStalePointerException(string message) : base(message) {
        }

        public Rad2dStalePointerException(string message, RADAutomationLog logFile) : base(message, logFile) {
        }

        /// <summary>
        /// Requires non-null logFile and innerException, because the base reads both to build the
        /// log line.
        /// </summary>
        public Rad2dStalePointerException(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage , innerException, logFile) {

        }

        public Rad2dStalePointerException(string exceptionMessage, Exception innerException) : base (exceptionMessage, innerException) {

        }

        protected Rad2dStalePointerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }
    }
}
