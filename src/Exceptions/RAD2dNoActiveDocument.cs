/*
 * Signals that no document is active. Unlike most sibling types it has no Serializable attribute
 * and no serialization constructor, and its three constructors only forward to Rad2dException.
 */
using System;
using Valnovex.RAD2D.Logging;

namespace Valnovex.RAD2D.Exceptions {
    public class RAD2dNoActiveDocument : Rad2dException {
        /// <summary>
        /// Writes message to logfile during construction.
        /// </summary>
        public RAD2dNoActiveDocument(string message, RADAutomationLog logfile) : base(message, logfile) {
            
        }

        public RAD2dNoActiveDocument(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) {

        }

        public RAD2dNoActiveDocument(string exceptionMessage, Exception innerException, RADAutomationLog logFile) : base(exceptionMessage, innerException, logFile) {

        }
    }
}
