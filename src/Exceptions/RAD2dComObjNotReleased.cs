using Valnovex.RAD2D.Logging;
using System;

namespace Valnovex.RAD2D.Exceptions {
    /// <summary>
    /// Error for a COM object that was not released.
    /// </summary>
    [Serializable]
    public class RAD2dComObjNotReleased : Rad2dException {
        /// <summary>
        /// sMessage is only logged. The base default constructor gets no message, so Message does
        /// not carry sMessage.
        /// </summary>
        public RAD2dComObjNotReleased(String sMessage, RADAutomationLog logfile) {
            logfile.LogException(sMessage);
        }

        public RAD2dComObjNotReleased(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

        public RAD2dComObjNotReleased(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        protected RAD2dComObjNotReleased(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
            
        }
    }
}
