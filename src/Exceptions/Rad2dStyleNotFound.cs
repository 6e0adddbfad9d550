/*
 * Reports a style that could not be found. The type adds no members, so its message, inner
 * exception and log handling are those of the Rad2dException constructor each overload calls.
 */
using Valnovex.RAD2D.Logging;
using System;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class Rad2dStyleNotFound : Rad2dException {
        /// <summary>
        /// The message goes to logfile at construction, so logfile must be non-null.
        /// </summary>
        public Rad2dStyleNotFound(string message, RADAutomationLog logfile) : base(message, logfile) {
            
        }

        public Rad2dStyleNotFound(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        public Rad2dStyleNotFound(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected Rad2dStyleNotFound(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }
    }
}
