/*
 * Marks a bad array index as a plain Rad2dException subtype. Each overload only selects which base
 * constructor runs, and so whether the message reaches the automation log.
 */
using Valnovex.RAD2D.Logging;
using System;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class Rad2dBadArrayIndex : Rad2dException {
        public Rad2dBadArrayIndex(string message, RADAutomationLog logfile) : base(message, logfile) {

        }

        /// <summary>
        /// For example, exceptionMessage "Lookup failed" with an inner error logs "Lookup failed :
        /// " followed by the full ToString text of the inner exception.
        /// </summary>
        public Rad2dBadArrayIndex(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        public Rad2dBadArrayIndex(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected Rad2dBadArrayIndex(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }
    }
}
