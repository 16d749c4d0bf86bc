/*
 * Mirrors a native class that holds one stdcall function pointer. CheckVersion calls that pointer
 * with the address and size of an information buffer and returns its byte answer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct CLI_CadEnvironmentReactor
{
    private delegate* unmanaged[Stdcall]<nint, int, byte> m_versionChecker;

    internal CLI_CadEnvironmentReactor(delegate* unmanaged[Stdcall]<nint, int, byte> versionChecker)
    {
        m_versionChecker = versionChecker;
    }

    internal byte CheckVersion(nint applicationInformation, int size)
    {
        return m_versionChecker(applicationInformation, size);
    }
}
