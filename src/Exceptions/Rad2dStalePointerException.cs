/*
 * Declares the typed exceptions the automation code throws, all derived from Rad2dException, so
 * one catch of the base type covers them. Most constructors that take a RADAutomationLog pass the
 * message and log to the base, whose constructor writes the message to the log file.
 * RAD2dInvalidSelectSet and RAD2dComObjNotReleased instead give the base only the message and
 * log from their own bodies. Each [Serializable] type has a protected (info, context) constructor.
 * The formatter calls it when deserializing, and it rebuilds the exception through the base chain
 * without writing to the log.
 */
using System;
using System.Runtime.Serialization;
using Valnovex.RAD2D.Logging;

namespace Valnovex.RAD2D.Exceptions
{
    /// <summary>
    /// Summary description for RAD2dStalePointerException.
    /// </summary>
    [Serializable()]
    public class Rad2dStalePointerException : Rad2dException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Rad2dStalePointerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public Rad2dStalePointerException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Rad2dStalePointerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="logFile">The log file.</param>
        /// <returns></returns>
        public Rad2dStalePointerException(string message, RADAutomationLog logFile) 
                : base(message, logFile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Rad2dStalePointerException"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected Rad2dStalePointerException(SerializationInfo info, 
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Summary description for Rad2dExpectedObjectIsNullException.
    /// </summary>
    [Serializable()]
    public class Rad2dExpectedObjectIsNullException : Rad2dException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Rad2dExpectedObjectIsNullException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public Rad2dExpectedObjectIsNullException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Rad2dExpectedObjectIsNullException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="logFile">The log file.</param>
        /// <returns></returns>
        public Rad2dExpectedObjectIsNullException(string message, RADAutomationLog logFile)
            : base(message, logFile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Rad2dExpectedObjectIsNullException"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected Rad2dExpectedObjectIsNullException(SerializationInfo info,
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Summary description for Rad2dTransientObjectInvalidParent.
    /// </summary>
    [Serializable()]
    public class Rad2dTransientObjectInvalidParent : Rad2dException
    {
		///<summary>
		///</summary>
		///<param name="message"></param>
		///<param name="logFile"></param>
        public Rad2dTransientObjectInvalidParent(string message, 
            RADAutomationLog logFile)
            : base(message, logFile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Rad2dTransientObjectInvalidParent"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected Rad2dTransientObjectInvalidParent(SerializationInfo info,
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Summary description for Rad2dInvalidComObject.
    /// </summary>
    [Serializable()]
    public class Rad2dInvalidComObject : Rad2dException
    {
		///<summary>
		///</summary>
		///<param name="message"></param>
		///<param name="logfile"></param>
        public Rad2dInvalidComObject(string message, RADAutomationLog logfile)
            : base(message, logfile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Rad2dInvalidComObject"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected Rad2dInvalidComObject(SerializationInfo info,
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Summary description for Rad2dInvalidComStyle.
    /// </summary>
    [Serializable()]
    public class Rad2dInvalidComStyle : Rad2dException
    {
		///<summary>
		///</summary>
		///<param name="message"></param>
		///<param name="logfile"></param>
        public Rad2dInvalidComStyle(string message, RADAutomationLog logfile)
            : base(message, logfile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Rad2dInvalidComStyle"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected Rad2dInvalidComStyle(SerializationInfo info,
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Summary description for Rad2dReadOnlyObjectException.
    /// </summary>
    [Serializable()]
    public class Rad2dReadOnlyObjectException : Rad2dException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Rad2dReadOnlyObjectException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public Rad2dReadOnlyObjectException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Rad2dReadOnlyObjectException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="logFile">The log file.</param>
        /// <returns></returns>
        public Rad2dReadOnlyObjectException(string message, RADAutomationLog logFile) 
			: base(message, logFile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Rad2dReadOnlyObjectException"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected Rad2dReadOnlyObjectException(SerializationInfo info,
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Summary description for Rad2dInvalidParentTypeException.
    /// </summary>
    [Serializable()]
    public class Rad2dInvalidParentTypeException : Rad2dException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Rad2dInvalidParentTypeException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="logfile">The logfile.</param>
        public Rad2dInvalidParentTypeException(string message, RADAutomationLog logfile)
            : base(message, logfile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Rad2dInvalidParentTypeException"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected Rad2dInvalidParentTypeException(SerializationInfo info,
			StreamingContext context) : base(info, context) { }
	}

	/// <summary>
	/// Summary description for Rad2dInvalidClass.
	/// </summary>
	[Serializable()]
	public class Rad2dInvalidClass : Rad2dException
	{
		///<summary>
		///</summary>
		///<param name="message"></param>
		///<param name="logfile"></param>
		public Rad2dInvalidClass(string message, RADAutomationLog logfile)
			: base(message, logfile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Rad2dInvalidClass"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected Rad2dInvalidClass(SerializationInfo info,
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Offers only a constructor that takes a log file and no message, so every instance logs the
    /// same fixed text. Neither Logger handler creates this type. The serialization constructor
    /// restores it without adding a log entry.
    /// </summary>
    [Serializable()]
    public class RAD2dInvalidSelectSet : Rad2dException
    {
        /// <summary>
        /// The select-set wording goes to the base, which logs nothing, so Message holds the same
        /// text that goes to the log.
        /// </summary>
        public RAD2dInvalidSelectSet(RADAutomationLog logfile)
            : base("SelectSet is invalid.  Save and close document.")
        {
            // Makes the same call the base logging constructor would make, because that
            // constructor is bypassed here. A null logfile throws NullReferenceException at this
            // line, after the Exception part is already initialised, so the caller gets that
            // exception instead of this one.
            logfile.LogExceptionToFile(Message);
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="RAD2dInvalidSelectSet"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected RAD2dInvalidSelectSet(SerializationInfo info, 
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Like RAD2dInvalidSelectSet, this type logs from its own body rather than through
    /// base(message, logFile). The caller's text is the exception's Message and reaches the log
    /// file. The serialization constructor below goes through the base chain and writes nothing.
    /// </summary>
    [Serializable()]
    public class RAD2dComObjNotReleased : Rad2dException
    {
        /// <summary>
        /// This chains to Rad2dException(string), which does not log. The single
        /// LogExceptionToFile call below is therefore the only log entry for each instance.
        /// </summary>
        public RAD2dComObjNotReleased(string sMessage, RADAutomationLog logfile)
            : base(sMessage)
        {
            // sMessage is logged exactly as given, and an empty or null value is passed straight
            // through.
            logfile.LogExceptionToFile(sMessage);
        }
		/// <summary>
		/// Initializes a new instance of the <see cref="RAD2dComObjNotReleased"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected RAD2dComObjNotReleased(SerializationInfo info, 
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Logger.HandleComError throws this type for both invalid-argument codes with a fixed text.
    /// HandleRADError re-creates it when one arrives there, joining e.ToString() and the caller's
    /// text with a newline. Because the type test there is exact, only this class gets that
    /// treatment, and an instance of a class derived from it falls through to the generic
    /// Rad2dException.
    /// </summary>
    [Serializable()]
    public class RAD2dInvalidInput : Rad2dException
    {
		///<summary>
		///</summary>
		///<param name="message"></param>
		///<param name="logfile"></param>
        public RAD2dInvalidInput(string message, RADAutomationLog logfile)
            : base(message, logfile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="RAD2dInvalidInput"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected RAD2dInvalidInput(SerializationInfo info, 
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Summary description for RAD2dCreationFailed.
    /// </summary>
    [Serializable()]
    public class RAD2dCreationFailed : Rad2dException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RAD2dCreationFailed"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public RAD2dCreationFailed(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RAD2dCreationFailed"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="logfile">The logfile.</param>
        public RAD2dCreationFailed(string message, RADAutomationLog logfile) 
			: base (message, logfile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="RAD2dCreationFailed"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected RAD2dCreationFailed(SerializationInfo info, StreamingContext context) 
			: base(info, context) { }
	}

	/// <summary>
	/// Summary description for RAD2dNullReturned.
	/// </summary>
	[Serializable()]
	public class RAD2dNullReturned : Rad2dException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RAD2dNullReturned"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="logfile">The logfile.</param>
		public RAD2dNullReturned(string message, RADAutomationLog logfile)
			: base(message, logfile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="RAD2dNullReturned"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected RAD2dNullReturned(SerializationInfo info, 
			StreamingContext context) : base(info, context) { }
	}

    #region These are for logging only. Add more as necessary!!!
    /// <summary>
    /// HandleComError builds this with an empty string, so the log receives an empty entry and the
    /// caught exception's Message is empty. HandleRADError has no branch for this type, so passing
    /// one there produces a plain Rad2dException carrying msgString and writes a second log entry.
    /// </summary>
    [Serializable()]
    public class RAD2dAccessDenied : Rad2dException
    {
		///<summary>
		///</summary>
		///<param name="message"></param>
		///<param name="logfile"></param>
        public RAD2dAccessDenied(string message, RADAutomationLog logfile)
            : base(message, logfile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="RAD2dAccessDenied"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected RAD2dAccessDenied(SerializationInfo info, 
			StreamingContext context) : base(info, context) { }

	}

    /// <summary>
    /// Thrown for both E_FAIL and DISP_E_FAIL with the text "RAD method failed", the same text that
    /// HandleComError's default case gives a plain Rad2dException. Catching by type is therefore
    /// the only way to tell these two codes apart from unlisted ones. As with every Logger mapping,
    /// the original COMException is not attached as InnerException.
    /// </summary>
    [Serializable()]
    public class RAD2dComFailure : Rad2dException
    {
		///<summary>
		///</summary>
		///<param name="message"></param>
		///<param name="logfile"></param>
        public RAD2dComFailure(string message, RADAutomationLog logfile)
            : base(message, logfile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="RAD2dComFailure"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected RAD2dComFailure(SerializationInfo info, 
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Logger.HandleComError creates this for DISP_E_TYPEMISMATCH with a fixed message. The numeric
    /// error code of the replaced COMException is not kept on the new object, so only code that
    /// catches the COMException before it reaches Logger can read it.
    /// </summary>
    [Serializable()]
    public class RAD2dTypeMismatch : Rad2dException
    {
		///<summary>
		///</summary>
		///<param name="message"></param>
		///<param name="logfile"></param>
        public RAD2dTypeMismatch(string message, RADAutomationLog logfile)
            : base(message, logfile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="RAD2dTypeMismatch"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected RAD2dTypeMismatch(SerializationInfo info, 
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Logger maps DISP_E_BADINDEX to this type. If an instance is later passed to HandleRADError,
    /// no branch there matches it, and it is replaced by a plain Rad2dException that carries only
    /// the caller's msgString.
    /// </summary>
    [Serializable()]
    public class Rad2dBadArrayIndex : Rad2dException
    {
		///<summary>
		///</summary>
		///<param name="message"></param>
		///<param name="logfile"></param>
        public Rad2dBadArrayIndex(string message, RADAutomationLog logfile)
            : base(message, logfile) { }

		/// <summary>
		///</summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected Rad2dBadArrayIndex(SerializationInfo info, 
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Neither Logger handler produces this type. Whoever constructs it supplies the message, and
    /// the base constructor logs that message at construction, whether or not the exception is then
    /// thrown.
    /// </summary>
    [Serializable()]
    public class Rad2dStyleNotFound : Rad2dException
    {
		///<summary>
		///</summary>
		///<param name="message"></param>
		///<param name="logfile"></param>
        public Rad2dStyleNotFound(string message, RADAutomationLog logfile)
            : base(message, logfile) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Rad2dStyleNotFound"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <exception cref="T:System.ArgumentNullException">
		/// The <paramref name="info"/> parameter is null. 
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// The class name is null or <see cref="P:System.Exception.HResult"/> is zero (0). 
		/// </exception>
		protected Rad2dStyleNotFound(SerializationInfo info, 
			StreamingContext context) : base(info, context) { }
	}

    /// <summary>
    /// Unlike the types above, this one has no [Serializable] attribute and no (info, context)
    /// constructor, so the logging constructor is its only way in. Every instance therefore writes
    /// a log entry, and a null logfile throws from the base before the object exists to be thrown.
    /// </summary>
    public class RAD2dFileNotExist : Rad2dException
    {
		///<summary>
		///</summary>
		///<param name="message"></param>
		///<param name="logfile"></param>
        public RAD2dFileNotExist(string message, RADAutomationLog logfile)
            : base(message, logfile) { }
    }

    /// <summary>
    /// Same shape as RAD2dFileNotExist: a single constructor that always logs and no serialization
    /// support. Constructing it is also the act of writing the log entry, even if the instance is
    /// never thrown.
    /// </summary>
    public class RAD2dNoActiveDocument : Rad2dException
    {
		///<summary>
		///</summary>
		///<param name="message"></param>
		///<param name="logfile"></param>
        public RAD2dNoActiveDocument(string message, RADAutomationLog logfile)
            : base(message, logfile) { }
    }
    #endregion
}
