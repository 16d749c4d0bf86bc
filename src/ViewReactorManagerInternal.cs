/*
 * Ties a managed view reactor to a native view reactor manager for this object's lifetime. The
 * constructor validates both arguments, builds a 24-byte native ViewReactor around the managed
 * reactor and adds it to the manager. FreeUnmanagedResources removes it and frees the same 24
 * bytes.
 */
using Native;
using Prisarix.CadInterop;
using Prisarix.Scaffolding;

internal sealed class ViewReactorManagerInternal : Disposable
{
    private unsafe IViewReactorManager* m_viewReactorManager;
    private Prisarix.CadInterop.Reactors.ViewReactor.ViewReactorInternal m_managedViewReactor;
    private unsafe CLI.IViewReactor* m_cliViewReactor;

    internal unsafe ViewReactorManagerInternal(Native.IViewReactorManager* viewReactorManager, Prisarix.CadInterop.Reactors.ViewReactor.ViewReactorInternal managedViewReactor)
    {
        m_viewReactorManager = viewReactorManager;
        // Keeps the managed reactor referenced from this object while the native ViewReactor built
        // from it stays registered.
        m_managedViewReactor = managedViewReactor;
        bool constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNullPointer(viewReactorManager, "viewReactorManager");
            Guard.ThrowIf.Argument.IsNull(managedViewReactor, "managedViewReactor");
            m_cliViewReactor = (CLI.IViewReactor*)global::Module1.ConstructViewReactor((ViewReactor*)global::Module1.@new(24), managedViewReactor);
            Throw.IfFail(global::Module1.IViewReactorManager_AddReactor(m_viewReactorManager, m_cliViewReactor, true));
            constructed = true;
        }
        finally
        {
            // If a guard, the allocation or the add throws, constructed stays false and
            // Dispose(true) runs cleanup; the exception still propagates.
            if (!constructed)
                Dispose(true);
        }
    }

    protected sealed override unsafe void FreeUnmanagedResources()
    {
        if (m_cliViewReactor != null)
        {
            // Unregistering before the delete keeps the manager from holding a freed pointer;
            // nulling afterward makes a second call do nothing.
            global::Module1.IViewReactorManager_AddReactor(m_viewReactorManager, m_cliViewReactor, false);
            global::Module1.delete(m_cliViewReactor, 24);
            m_cliViewReactor = null;
        }
    }
}
