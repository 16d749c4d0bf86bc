/*
 * Wraps a native protection-manager pointer for the managed IProtectionManager.
 */
using Prisarix.CadInterop.Services;
using Prisarix.CadInterop;
using Prisarix.Scaffolding;

internal unsafe sealed class ProtectionManagerInternal : Disposable, IProtectionManager
{
    private Native.IProtectionManager *m_protectionManager;

    public ProtectionManagerInternal(Native.IProtectionManager * protectionManager)
    {
        this.m_protectionManager = protectionManager;

        var needsDispose = false;
        try
        {
	       Guard.ThrowIf.Argument.IsNullPointer(protectionManager, "protectionManager");
	       // needsDispose turns true only after the guard passes, so the finally block disposes
	       // the instance only when the pointer was null.
	       needsDispose = true;
        }
        finally
        {
            if (!needsDispose)
                Dispose(true);
        }
    }
}
