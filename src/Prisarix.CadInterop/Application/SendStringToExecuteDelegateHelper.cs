/*
 * Holds a native document manager pointer, a command string and three flags for a send-to-execute
 * request, and exposes a boolean result through GetResult.
 */
namespace Prisarix.CadInterop.Application;

using System.Runtime.InteropServices;
using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.CadInterop.Workstation.Native;

internal sealed unsafe class SendStringToExecuteDelegateHelper
{
    private IGateDocManager* m_nativeDocManager;
    private string m_string;
    private bool m_activate;
    private bool m_wrapUpInactiveDoc;
    private bool m_echoString;
    private bool m_result;

    public SendStringToExecuteDelegateHelper(IGateDocManager* nativeDocManager,
        string @string, [MarshalAs(UnmanagedType.U1)] bool activate,
        [MarshalAs(UnmanagedType.U1)] bool wrapUpInactiveDoc, [MarshalAs(UnmanagedType.U1)] bool echoString)
    {
        m_nativeDocManager = nativeDocManager;
        m_string = @string;
        m_activate = activate;
        m_wrapUpInactiveDoc = wrapUpInactiveDoc;
        m_echoString = echoString;
        // The guards run after the fields are assigned, so a null pointer or null string makes the
        // constructor throw and the instance is never handed out.
        Guard.ThrowIf.Argument.IsNullPointer(nativeDocManager, nameof(nativeDocManager));
        Guard.ThrowIf.Argument.IsNull(@string, nameof(@string));
    }

    /// <summary>
    /// U1 makes interop callers receive the bool as a single byte instead of the four-byte default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetResult()
    {
        return m_result;
    }
}
