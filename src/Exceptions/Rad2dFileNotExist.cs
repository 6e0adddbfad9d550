/*
 * Reports a missing file. RAD2dFileNotExist has neither the Serializable attribute nor a
 * serialization constructor, and each of its constructors forwards to Rad2dException.
 */
using System;
using Valnovex.RAD2D.Logging;

namespace Valnovex.RAD2D.Exceptions {
    public class RAD2dFileNotExist : Rad2dException {
        /// <summary>
        /// Logs message via logfile.
        /// </summary>
        public RAD2dFileNotExist(string message, RADAutomationLog logfile) : base (message, logfile) {

        }

        public RAD2dFileNotExist(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        public RAD2dFileNotExist(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }

    }
}
