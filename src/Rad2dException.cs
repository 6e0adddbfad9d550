/*
 * Base type for the automation's exceptions. Only the (message, log) constructor writes to the
 * log, and it does so while the exception is being built, before any throw. The message-only,
 * parameterless and serialization constructors leave the log untouched, so a deserialized
 * exception is never logged a second time.
 */
using System;
using Valnovex.RAD2D.Logging;
using System.Runtime.Serialization;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Summary description for Rad2dException.
    /// </summary>
    [Serializable()]
    public class Rad2dException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Rad2dException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public Rad2dException(string message)
            : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Rad2dException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="logFile">The log file.</param>
        /// <returns></returns>
        public Rad2dException(string message, RADAutomationLog logFile)
            : base(message)
        {
            // Runs after base(message) has set Message. A null logFile makes this call throw
            // NullReferenceException from the constructor instead of producing the exception. An
            // exception that is constructed but never thrown is still logged.
            logFile.LogExceptionToFile(message);
        }

    	/// <summary>
    	/// Initializes a new instance of the <see cref="Rad2dException"/> class.
    	/// </summary>
    	public Rad2dException() { }

    	/// <summary>
    	/// Initializes a new instance of the <see cref="Rad2dException"/> class.
    	/// </summary>
    	/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
    	/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
    	/// <exception cref="T:System.ArgumentNullException">
    	/// The <paramref name="info"/> parameter is null. 
    	/// </exception>
    	/// <exception cref="T:System.Runtime.Serialization.SerializationException">
    	/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
    	/// </exception>
    	protected Rad2dException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
