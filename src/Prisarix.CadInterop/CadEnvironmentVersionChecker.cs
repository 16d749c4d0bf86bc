/*
 * Exposes a stdcall version check whose signature matches the function pointer in
 * CLI_CadEnvironmentReactor. It answers 1 only for a non-zero buffer whose size equals
 * sizeof(Native.ApplicationInformation), and 0 otherwise.
 */
namespace Prisarix.CadInterop;

using System.Runtime.InteropServices;

internal sealed class CadEnvironmentVersionChecker
{
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    private delegate byte CheckVersionDelegate(nint applicationInformation, int size);

    /// <summary>
    /// The field is static so that the delegate behind the pointer is never collected.
    /// </summary>
    private static readonly CheckVersionDelegate s_checkVersion = CheckVersion;

    internal nint UnmanagedFunctionPointer => Marshal.GetFunctionPointerForDelegate(s_checkVersion);

    private static unsafe byte CheckVersion(nint applicationInformation, int size)
    {
        return (byte)(applicationInformation != 0 && size == sizeof(Native.ApplicationInformation) ? 1 : 0);
    }
}
