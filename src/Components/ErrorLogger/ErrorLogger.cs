/*
 * Turns failures from RAD code, especially COM errors carrying an HRESULT, into typed exceptions,
 * logs them through the shared automation log, and throws them. Logger is the entry point:
 * ToHrErrorCode converts a COM error code into an HrErrorCode, and CustomExceptionFactory looks
 * that code up in a table to pick the exception type and message prefix. Each public Logger method
 * ends by throwing, so callers never regain control normally.
 */
using System;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Logging;
using Valnovex.RAD2D.Exceptions;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Valnovex.RAD2D.Components.ErrorLogger
{
    /// <summary>
    /// Class common to backend components which will be used to log exceptions, 
    /// get notified when out of memory and general logging Will be used by .Net 
    /// and C++ code through COM Interop. 
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// Read from RADAutomationLog.Instance on every access rather than kept in a field of this
        /// class.
        /// </summary>
        static RADAutomationLog m_log
        {
            get
            {
                return RADAutomationLog.Instance;
            }
        }

        #region Public Methods
        /// <summary>
        /// Exception handler for COM Exceptions.
        /// </summary>
        public static void HandleComError(COMException e)
        {
            // The empty message leaves each table message ending in a bare newline; the built
            // exception is logged before it is thrown.
            Exception customException = CustomExceptionFactory.CreateCustomException(e.ErrorCode.ToHrErrorCode(), "", e);
            m_log.LogException(customException.ToString());
            throw customException;
        }

        /// <summary>
        /// Checks memory first, then wraps COM errors by code, then logs and either rethrows or
        /// wraps anything else; it never returns normally.
        /// </summary>
        public static void HandleRADError(Exception e, String msgString)
        {
            bool outOfMemory = false;
            try
            {
                // MemoryFailPoint checks whether 1 MB can be reserved and throws
                // InsufficientMemoryException if not; the scope ends at once, so this is only a
                // probe.
                using (new System.Runtime.MemoryFailPoint(1)) { }
            }
            catch (InsufficientMemoryException)
            {
                outOfMemory = true;
            }
            // Low memory takes priority over the kind of e, and this path throws without logging
            // and without keeping e as an inner exception.
            if (outOfMemory || e is OutOfMemoryException)
            {
                throw new OutOfMemoryException(msgString);
            }

             // A COMException is replaced by the factory's typed exception, with msgString
             // appended to the table text and the COMException kept as inner exception.
             if (e is COMException)
            {
                COMException comex = e as COMException;
                e = CustomExceptionFactory.CreateCustomException(comex.ErrorCode.ToHrErrorCode(), msgString, comex);

                m_log.LogException(e.ToString());
                throw e;
            }

            // Non-COM exceptions are logged here once, whether they are rethrown below or wrapped.
            m_log.LogException(e.ToString());
            //dont wrap already logged rad exceptions
            if(e is Rad2dStalePointerException || e is RAD2dInvalidInput || e is Rad2dInvalidParentTypeException || e is RAD2dNullReturned)
            {
                // Only these four RAD types pass through unchanged; any other exception, including
                // other RAD types, is wrapped.
                throw e;
            }

            // This wrapper also receives the log instance, unlike the two-argument constructions
            // in the factory table.
            throw new Rad2dException(msgString, e, m_log);
        }
        #endregion
    }

    internal static class CustomExceptionFactory
    {
        /// <summary>
        /// Maps each handled code to a builder taking the inner exception and the caller's message;
        /// paired codes such as E_INVALIDARG and DISP_E_INVALIDARG build the same type. Enum
        /// members absent here, such as DISP_E_OVERFLOW or ERROR_FILE_NOT_FOUND, take the fallback
        /// in CreateCustomException.
        /// </summary>
        private static Dictionary<HrErrorCode, Func<Exception, string, Exception>> exceptionFactory = new Dictionary<HrErrorCode, Func<Exception, string, Exception>>()
        {
            { HrErrorCode.DISP_E_BADINDEX, (innerException, message) => { return new Rad2dBadArrayIndex("Array index out of range.\n" + message, innerException); } },
            { HrErrorCode.DISP_E_TYPEMISMATCH, (innerException, message) => { return new RAD2dTypeMismatch("Parameter types do not match.\n" + message, innerException); } },
            { HrErrorCode.E_ACCESSDENIED, (innerException, message) => { return new RAD2dAccessDenied("Access to the COM object was denied.\n" + message, innerException); } },
            { HrErrorCode.E_INVALIDARG, (innerException, message) => { return new RAD2dInvalidInput("Invalid arguments specified.\n" + message, innerException); } },
            { HrErrorCode.DISP_E_INVALIDARG, (innerException, message) => { return new RAD2dInvalidInput("Invalid arguments specified.\n" + message, innerException); } },
			{ HrErrorCode.E_FAIL, (innerException, message) => { return new RAD2dComFailure("RAD method failed.\n" + message, innerException); } },
            { HrErrorCode.DISP_E_FAIL, (innerException, message) => { return new RAD2dComFailure("RAD method failed.\n" + message, innerException); } },
            { HrErrorCode.E_OUTOFMEMORY, (innerException, message) => { return new OutOfMemoryException("Ran out of memory performing the operation.\n" + message, innerException); } },
            { HrErrorCode.E_NOTIMPL, (innerException, message) => { return new NotImplementedException("This operation has not been implemented.\n" + message, innerException); } },
            { HrErrorCode.DISP_E_NOTIMPL, (innerException, message) => { return new NotImplementedException("This operation has not been implemented.\n" + message, innerException); } },
            { HrErrorCode.E_NOINTERFACE, (innerException, message) => { return new System.Runtime.InteropServices.COMException("Failed to find a COM interface.\n" + message, innerException); } },
            { HrErrorCode.DISP_E_UNKNOWNINTERFACE, (innerException, message) => { return new System.Runtime.InteropServices.COMException("Failed to find a COM interface.\n" + message, innerException); } },
            { HrErrorCode.DISP_E_BADPARAMCOUNT, (innerException, message) => { return new Rad2dException("Incorrect number of parameters.\n" + message, innerException); } },
            { HrErrorCode.DISP_E_PARAMNOTOPTIONAL, (innerException, message) => { return new Rad2dException("Parameter not optional.\n" + message, innerException); } },
            { HrErrorCode.DISP_E_NOTACOLLECTION, (innerException, message) => { return new Rad2dException("Parameter not a collection.\n" + message, innerException); } },
            { HrErrorCode.OLE_E_BLANK, (innerException, message) => { return new Rad2dException("Ole object could not be created.\n" + message, innerException); } },
           };

        public static Exception CreateCustomException(HrErrorCode hrResult, string message, COMException innerException)
        {
            Exception e;
            // default(HrErrorCode) is 0, which names no member, so an unknown code mapped to
            // default by ToHrErrorCode fails IsDefined and takes the fallback.
            if (Enum.IsDefined(typeof(HrErrorCode), hrResult) && exceptionFactory.ContainsKey(hrResult))
            {
                e = exceptionFactory[hrResult].Invoke(innerException, message);
            }
            else
            {
                // The fallback builds a plain Rad2dException with fixed text and the COMException
                // as inner exception.
                e = new Rad2dException("RAD method failed.", innerException);
            }

            return e;
        }
    }

    internal static class HrErrorCodeExtensions
    {
        public static HrErrorCode ToHrErrorCode(this int hrCode)
        {
            // The signed HRESULT is reinterpreted as uint bits, so E_FAIL arriving as -2147467259
            // becomes 0x80004005 and matches; any code outside the enum maps to default, which is
            // 0.
            if (!Enum.IsDefined(typeof(HrErrorCode), unchecked((uint)hrCode)))
            {
                return default(HrErrorCode);
            }
            else
            {
				return (HrErrorCode)unchecked((uint)hrCode);
            }            
        }
                
        /// <summary>
        /// Reverses the bit reinterpretation, so E_FAIL gives back -2147467259, the form
        /// COMException.ErrorCode uses.
        /// </summary>
        public static int FromHrErrorCode(this HrErrorCode hrCode)
        {
            return unchecked((int)hrCode);
        }
    }
}
