/*
 * Signals an invalid COM style as a Rad2dException subtype with no extra fields. The constructor
 * that runs decides whether text reaches the automation log and whether an inner exception is
 * kept.
 */
using Valnovex.RAD2D.Logging;
using System;
using System.Runtime.Serialization;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class Rad2dInvalidComStyle : Rad2dException {
        public Rad2dInvalidComStyle(String message, RADAutomationLog logfile) : base(message, logfile) {

        }

        /// <summary>
        /// The log line is exceptionMessage, " : " and innerException.ToString(), so a null
        /// innerException fails before anything is logged.
        /// </summary>
        public Rad2dInvalidComStyle(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        public Rad2dInvalidComStyle(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected Rad2dInvalidComStyle(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }
    }
}
