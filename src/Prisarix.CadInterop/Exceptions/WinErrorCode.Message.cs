/*
 * Gives the system message text for a Windows error code.
 */
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.Exceptions
{
    internal static partial class WinErrorCode
    {
        internal static string ToString(uint error)
        {
            return Marshal.GetPInvokeErrorMessage((int)error);
        }
    }
}
