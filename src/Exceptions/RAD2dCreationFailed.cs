/*
 * Reports a failed creation. Unlike most sibling types it also has a message-only constructor, so
 * callers can raise it without any log; the overloads given a RADAutomationLog write the text
 * through Rad2dException.
 */
using Valnovex.RAD2D.Logging;
using System;
using System.Runtime.Serialization;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class RAD2dCreationFailed : Rad2dException {
        /// <summary>
        /// Nothing is logged; the message only becomes Exception.Message.
        /// </summary>
        public RAD2dCreationFailed(string message) : base (message) {

        }

        public RAD2dCreationFailed(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        public RAD2dCreationFailed(string message, RADAutomationLog logfile) : base(message, logfile) {
            
        }

        public RAD2dCreationFailed(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected RAD2dCreationFailed(SerializationInfo info, StreamingContext context) : base(info, context) {
            
        }
    }
}
