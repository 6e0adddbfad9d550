/*
 * Turns exceptions caught around calls into the drafting application into typed Rad2dException
 * subclasses and throws them, so callers see one exception family. HandleRADError sorts an
 * exception by its exact runtime type and passes COM exceptions on to HandleComError, which maps
 * the numeric error code. Every exception built here receives the shared m_log, and its
 * constructor chain writes the message to the log file before the throw happens.
 */
using System;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Logging;

namespace Valnovex.RAD2D.Components.ErrorLogger
{
    public static class Logger
    {
       /// <summary>
       /// Public, static and not readonly, so assigning a new log here sends every later entry from
       /// both handlers to that log.
       /// </summary>
       public static RADAutomationLog m_log = new RADAutomationLog();
       public static string m_logString = null;

        #region COM error codes
        private const uint DISP_E_UNKNOWNINTERFACE = 438;
        private const uint DISP_E_TYPEMISMATCH = 13;
        private const uint DISP_E_UNKNOWNNAME = 423;
        private const uint DISP_E_NONAMEDARGS = 446;
        private const uint DISP_E_OVERFLOW = 6;
        private const uint DISP_E_BADINDEX = 9;
        private const uint DISP_E_ARRAYISLOCKED = 10;
        private const uint DISP_E_BADPARAMCOUNT = 450;
        private const uint DISP_E_PARAMNOTOPTIONAL = 449;
        private const uint DISP_E_NOTACOLLECTION = 451;
        private const uint ERROR_FILE_NOT_FOUND = 53;
        private const uint DISP_E_NOTIMPL = 445;
        private const uint DISP_E_INVALIDARG = 5;
        private const uint DISP_E_FAIL = 440;
        private const uint E_ACCESSDENIED = 0x80070005;
        private const uint E_INVALIDARG = 0x80070057;
        private const uint E_FAIL = 0x80004005;
        private const uint E_OUTOFMEMORY = 0x8007000e;
        private const uint E_NOTIMPL = 0x80004001;
        private const uint E_NOINTERFACE = 0x80004002;
        #endregion COM error codes

        public static void HandleComError(System.Runtime.InteropServices.COMException e)
        {
            // The int-to-uint cast keeps the bits, so a negative HRESULT such as -2147024891
            // becomes 0x80070005 and matches E_ACCESSDENIED. Small positive codes pass through
            // unchanged and match the decimal constants.
            UInt32 uiErrorCode = (UInt32)e.ErrorCode;

            switch (uiErrorCode)
            {
                case DISP_E_TYPEMISMATCH:  // Param types don't match
                    throw new RAD2dTypeMismatch("Parameter types do not match", m_log);
                case DISP_E_BADINDEX:
                    throw new Rad2dBadArrayIndex("Array index out of range", m_log);
                case E_ACCESSDENIED:
                    throw new RAD2dAccessDenied("", m_log);
                case DISP_E_INVALIDARG:
                case E_INVALIDARG: 
                    throw new RAD2dInvalidInput("Invalid arguments specified", m_log);
                case E_FAIL:
                case DISP_E_FAIL:  // RAD API error.
                    throw new RAD2dComFailure("RAD method failed", m_log);
                case E_OUTOFMEMORY:
                    throw new System.OutOfMemoryException();
                case DISP_E_NOTIMPL:
                case E_NOTIMPL:
                    throw new System.NotImplementedException();
                // For these two codes the switch exits without throwing, so the method returns
                // normally and the caller carries on.
                case DISP_E_UNKNOWNINTERFACE:
                case E_NOINTERFACE:
                    // Can get this when assigning a pipe number in RAD Piping
                    break;
                case DISP_E_BADPARAMCOUNT:
                    throw new Rad2dException("Incorrect number of parameters", m_log);
                case DISP_E_PARAMNOTOPTIONAL:
                    throw new Rad2dException("Parameter not optional", m_log);
                case DISP_E_NOTACOLLECTION:
                    throw new Rad2dException("Parameter not a collection", m_log);

                default:
                    throw new Rad2dException("RAD method failed", m_log);
            }
        }

        public static void HandleRADError(Exception e, String msgString)
        {
            // This is an exact type comparison, not an is test. A subclass of COMException, or of
            // any type listed below, skips its branch and reaches the generic throw at the end.
            Type eType = e.GetType();
            if (eType == typeof(System.Runtime.InteropServices.COMException))
            {
                // For the two codes that HandleComError lets pass, control falls out of the if
                // chain and the generic Rad2dException carrying msgString is thrown instead.
                HandleComError((System.Runtime.InteropServices.COMException)e);
            }
            else if (eType == typeof(Rad2dStalePointerException))
            {
                throw e;
            }
            else if (eType == typeof(RAD2dInvalidInput))
            {
                // e.ToString() puts the original type, message and stack trace ahead of msgString.
                // Building the new exception logs this combined text, on top of the entry written
                // when the original was built.
                throw new RAD2dInvalidInput(e.ToString() + "\n" + msgString, m_log);
            }
            else if (eType == typeof(Rad2dInvalidParentTypeException))
            {
                throw e;
            }
            else if (eType == typeof(RAD2dNullReturned))
            {
                // Only msgString is kept, and the original exception's message is dropped.
                throw new RAD2dNullReturned(msgString, m_log);
            }
            
            throw new Rad2dException(msgString, m_log);
        }
    }
}
