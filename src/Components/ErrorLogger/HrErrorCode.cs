/*
 * Lists the HRESULT and dispatch error codes the error logger recognizes, typed as uint so values
 * with the high bit set fit. ToHrErrorCode accepts only these values, and CreateCustomException
 * maps a subset of them to exception types.
 */
namespace Valnovex.RAD2D.Components.ErrorLogger
{
    public enum HrErrorCode : uint
    {
        DISP_E_UNKNOWNINTERFACE = 0x000001B6,
        DISP_E_TYPEMISMATCH = 0x0000000D,
        DISP_E_UNKNOWNNAME = 0x000001A7,
        DISP_E_NONAMEDARGS = 0x000001BE,
        DISP_E_OVERFLOW = 0x00000006,
        DISP_E_BADINDEX = 0x00000009,
        DISP_E_ARRAYISLOCKED = 0x0000000A,
        DISP_E_BADPARAMCOUNT = 0x000001C2,
        DISP_E_PARAMNOTOPTIONAL = 0x000001C1,
        DISP_E_NOTACOLLECTION = 0x000001C3,
        ERROR_FILE_NOT_FOUND = 0x00000035,
        DISP_E_NOTIMPL = 0x000001BD,
        DISP_E_INVALIDARG = 0x00000005,
        DISP_E_FAIL = 0x000001B8,
        E_ACCESSDENIED = 0x80070005,
        E_INVALIDARG = 0x80070057,
        E_FAIL = 0x80004005,
        E_OUTOFMEMORY = 0x8007000E,
        E_NOTIMPL = 0x80004001,
        E_NOINTERFACE = 0x80004002,
        OLE_E_BLANK = 0x80040007
    }
}
