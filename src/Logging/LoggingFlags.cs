using System;

namespace Valnovex.RAD2D.Logging
{
    /// <summary>
    /// Flags used by the RAD automation framework for its own Logging
    /// </summary>
    [FlagsAttribute]
    internal enum LoggingFlags
    {
        /// <summary>
        /// Logging is turned off
        /// </summary>
        LoggingOff = 0x00000000,

        /// <summary>
        /// Set for Trace and Information Logging
        /// </summary>
        TraceLogging = 0x00000001,

        /// <summary>
        /// Set for Error Logging
        /// </summary>
        ErrorLogging = 0x00000002,

        /// <summary>
        /// Set for InIdle Events Logging
        /// </summary>
        InIdleLogging = 0x00000004,
    }
}
