/*
 * Marks rejected input as a Rad2dException subtype with no added state. Message, inner exception
 * and logging all come from the base constructor each overload chooses.
 */
using Valnovex.RAD2D.Logging;
using System;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class RAD2dInvalidInput : Rad2dException {

        /// <summary>
        /// The base calls LogException on logfile to record the message, so logfile must be
        /// non-null.
        /// </summary>
        public RAD2dInvalidInput(String message, RADAutomationLog logfile) : base(message, logfile) {

        }

        public RAD2dInvalidInput(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        /// <summary>
        /// Wraps innerException without touching any log.
        /// </summary>
        public RAD2dInvalidInput(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected RAD2dInvalidInput(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }

    }
}
