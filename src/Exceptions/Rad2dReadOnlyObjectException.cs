/*
 * Reports an attempt to change a read-only RAD object. Besides the usual overloads it has a
 * message-only constructor and a log-only one that supplies fixed text; only the overloads given a
 * log write entries.
 */
using System;
using Valnovex.RAD2D.Logging;
using System.Runtime.Serialization;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class Rad2dReadOnlyObjectException : Rad2dException {

        /// <summary>
        /// Sets Message without logging.
        /// </summary>
        public Rad2dReadOnlyObjectException(string message) : base(message) {

        }

        public Rad2dReadOnlyObjectException(string message, RADAutomationLog logFile) : base(message, logFile) {

        }

        public Rad2dReadOnlyObjectException(string exceptionMessage, Exception innerException, RADAutomationLog logfile) : base(exceptionMessage, innerException, logfile) {
            
        }

        /// <summary>
        /// Every instance built this way has the same message, and that message is also written to
        /// logfile.
        /// </summary>
        public Rad2dReadOnlyObjectException(RADAutomationLog logfile) : base("The RAD Object is read-only and cannot be modified.", logfile) {
            
        }

        /// <summary>
        /// Keeps innerException without logging.
        /// </summary>
        public Rad2dReadOnlyObjectException(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected Rad2dReadOnlyObjectException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }
    }
}
