/*
 * Carries COM failure errors as a Rad2dException subtype with no extra fields. The overload used
 * decides logging, since only the constructors that take a RADAutomationLog write to it.
 */
using Valnovex.RAD2D.Logging;
using System;
using System.Runtime.Serialization;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class RAD2dComFailure : Rad2dException {
        public RAD2dComFailure(String message, RADAutomationLog logfile) : base(message, logfile) {
            
        }

        /// <summary>
        /// The log entry joins exceptionMessage and the innerException text with " : ", so
        /// innerException must be non-null here.
        /// </summary>
        public RAD2dComFailure(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        public RAD2dComFailure(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected RAD2dComFailure(SerializationInfo info, StreamingContext context) : base(info, context) {
            
        }
    }
}
