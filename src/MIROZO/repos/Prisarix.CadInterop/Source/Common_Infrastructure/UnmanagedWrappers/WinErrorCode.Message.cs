using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.Exceptions
{
    internal static partial class WinErrorCode
    {
        /// <summary>The system's message for an error code.</summary>
        internal static string ToString(uint error)
        {
            return Marshal.GetPInvokeErrorMessage((int)error);
        }
    }
}
