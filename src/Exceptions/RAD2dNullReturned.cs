/*
 * Reports a call that returned null, with all behavior taken from Rad2dException. The constructors
 * that take a RADAutomationLog write to it while constructing; the others only set Message and
 * InnerException.
 */
using Valnovex.RAD2D.Logging;
using System;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class RAD2dNullReturned : Rad2dException {

        /// <summary>
        /// logfile must be non-null because the base calls LogException on it.
        /// </summary>
        public RAD2dNullReturned(string message, RADAutomationLog logfile) : base(message, logfile) {
            
        }

        public RAD2dNullReturned(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        public RAD2dNullReturned(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected RAD2dNullReturned(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }
    }
}
