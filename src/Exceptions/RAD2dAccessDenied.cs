/*
 * Defines an access-denied error type that adds no state of its own. Each constructor forwards to
 * Rad2dException, and the base decides whether the message is written to the automation log.
 */
using Valnovex.RAD2D.Logging;
using System;
using System.Runtime.Serialization;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class RAD2dAccessDenied : Rad2dException {

        /// <summary>
        /// Logs the message through logfile during construction, so logfile must not be null.
        /// </summary>
        public RAD2dAccessDenied(string message, RADAutomationLog logfile) : base(message, logfile) {
            
        }

        public RAD2dAccessDenied(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        public RAD2dAccessDenied(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected RAD2dAccessDenied(SerializationInfo info, StreamingContext context) : base(info, context) {
            
        }
    }
}
