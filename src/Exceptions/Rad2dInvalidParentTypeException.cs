/*
 * Reports an invalid parent type. Its four constructors map one to one onto Rad2dException
 * overloads, so message, inner exception, logging and serialization all follow the base rules
 * unchanged.
 */
using System;
using Valnovex.RAD2D.Logging;
using System.Runtime.Serialization;

namespace Valnovex.RAD2D.Exceptions {
    [Serializable]
    public class Rad2dInvalidParentTypeException : Rad2dException {

        /// <summary>
        /// Logs message once, during construction, not when the exception is thrown or caught.
        /// </summary>
        public Rad2dInvalidParentTypeException(string message, RADAutomationLog logfile) : base(message, logfile) {
            
        }

        public Rad2dInvalidParentTypeException(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        public Rad2dInvalidParentTypeException(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        /// <summary>
        /// Lets the serializer rebuild the exception from SerializationInfo.
        /// </summary>
        protected Rad2dInvalidParentTypeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }

    }
}
