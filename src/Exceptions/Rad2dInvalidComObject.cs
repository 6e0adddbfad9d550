/*
 * Reports an invalid COM object, with all behavior taken from Rad2dException. The overloads that
 * take a log record the message at construction, and the protected overload restores a serialized
 * instance.
 */
using Valnovex.RAD2D.Logging;
using System;
using System.Runtime.Serialization;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class Rad2dInvalidComObject : Rad2dException {
        /// <summary>
        /// A null logfile throws NullReferenceException from the base before this exception is ever
        /// returned.
        /// </summary>
        public Rad2dInvalidComObject(String message, RADAutomationLog logfile) : base(message, logfile) {
        }

        protected Rad2dInvalidComObject(SerializationInfo info, StreamingContext context) : base (info, context) {

        }

        public Rad2dInvalidComObject(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        public Rad2dInvalidComObject(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }
    }
}
