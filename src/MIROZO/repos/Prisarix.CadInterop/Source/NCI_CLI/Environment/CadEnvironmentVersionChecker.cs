namespace Prisarix.CadInterop;

using System.Runtime.InteropServices;

/// <summary>
/// What the CAD calls, through the environment reactor, to check the bridge before it hands over
/// its services: the CAD passes its application information and the size it has, and the bridge
/// accepts a CAD whose application information has the layout it was built for.
/// </summary>
internal sealed class CadEnvironmentVersionChecker
{
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    private delegate byte CheckVersionDelegate(nint applicationInformation, int size);

    private static readonly CheckVersionDelegate s_checkVersion = CheckVersion;

    internal nint UnmanagedFunctionPointer => Marshal.GetFunctionPointerForDelegate(s_checkVersion);

    private static unsafe byte CheckVersion(nint applicationInformation, int size)
    {
        return (byte)(applicationInformation != 0 && size == sizeof(Native.ApplicationInformation) ? 1 : 0);
    }
}
