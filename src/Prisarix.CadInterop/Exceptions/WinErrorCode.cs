/*
 * Formats a Win32 error code, or the calling thread's last error from GetLastError, as text and
 * throws it wrapped in a WinAPIException.
 */
using Native;


namespace Prisarix.CadInterop.Exceptions
{
    internal static partial class WinErrorCode
    {
        internal static unsafe string ToStringLastError()
        {
            return ToString(Module1.GetLastError());
        }

        internal static void ThrowError(uint error)
        {
            throw new Exceptions.WinAPIException(ToString(error));
        }

        internal static void ThrowLastError()
        {
            throw new Exceptions.WinAPIException(ToStringLastError());
        }
    }
}
