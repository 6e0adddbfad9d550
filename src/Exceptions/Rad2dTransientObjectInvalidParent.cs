/*
 * Reports an invalid parent for a transient object. Every constructor forwards to Rad2dException,
 * including a protected one for deserialization, and logging happens only where a RADAutomationLog
 * is supplied.
 */
using System;
using Valnovex.RAD2D.Logging;
using System.Runtime.Serialization;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class Rad2dTransientObjectInvalidParent : Rad2dException {

        /// <summary>
        /// Writes message through logFile while the exception is built.
        /// </summary>
        public Rad2dTransientObjectInvalidParent(string message, RADAutomationLog logFile) : base (message, logFile) {
            
        }

        protected Rad2dTransientObjectInvalidParent(SerializationInfo info, StreamingContext context) : base(info, context) {
            
        }

        /// <summary>
        /// Stores innerException and writes nothing to the log.
        /// </summary>
        public Rad2dTransientObjectInvalidParent(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        public Rad2dTransientObjectInvalidParent(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

    }
}
