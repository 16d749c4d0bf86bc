/*
 * Keeps a managed quit reactor registered with a native quit reactor for the lifetime of this
 * object. The constructor allocates a 16-byte native QuitReactor bound to the managed reactor and
 * adds it, and FreeUnmanagedResources removes and deletes it.
 */
using Native;
using Prisarix.Scaffolding;

internal sealed class QuitReactorRegistratorInternal : Disposable
{
    private unsafe IQuitReactor* m_nativeQuitReactor;
    private unsafe CLI.IQuitReactor* m_cliQuitReactor;

    internal unsafe QuitReactorRegistratorInternal(Native.IQuitReactor* nativeQuitReactor, Prisarix.CadInterop.Reactors.ApplicationReactors.QuitReactorInternal quitReactorInternal)
    {
        m_nativeQuitReactor = nativeQuitReactor;
        bool constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNullPointer(nativeQuitReactor, "nativeQuitReactor");
            Guard.ThrowIf.Argument.IsNull(quitReactorInternal, "quitReactorInternal");
            m_cliQuitReactor = (CLI.IQuitReactor*)global::Module1.ConstructQuitReactor((QuitReactor*)global::Module1.@new(16), quitReactorInternal);
            Throw.IfFail(global::Module1.IQuitReactor_AddReactor(m_nativeQuitReactor, m_cliQuitReactor, true));
            constructed = true;
        }
        finally
        {
            // Any throw leaves constructed false, so Dispose(true) runs cleanup before the
            // exception propagates.
            if (!constructed)
                Dispose(true);
        }
    }

    protected sealed override unsafe void FreeUnmanagedResources()
    {
        if (m_cliQuitReactor != null)
        {
            // Removal comes before delete so the native side keeps no pointer to freed memory;
            // setting the field to null turns repeat calls into no-ops.
            global::Module1.IQuitReactor_AddReactor(m_nativeQuitReactor, m_cliQuitReactor, false);
            global::Module1.delete(m_cliQuitReactor, 16);
            m_cliQuitReactor = null;
        }
    }
}
