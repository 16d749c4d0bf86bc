/*
 * Links a managed editor reactor to the native editor. It builds a 24-byte native reactor around
 * the managed one and registers it with true. On release it passes the reactor back with false and
 * deletes it.
 */
using Prisarix.Scaffolding;
using Prisarix.CadInterop.Reactors.ApplicationReactors;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class EditorReactorRegistratorInternal : Disposable
    {
        private unsafe Native.IEditorReactor* m_nativeEditorReactor;

        /// <summary>
        /// Kept referenced for this object's lifetime, and FreeUnmanagedResources does not dispose
        /// it.
        /// </summary>
        private EditorReactorInternal m_managedEditorReactor;

        private unsafe global::CLI.IEditorReactor* m_cliEditorReactor;

        internal unsafe EditorReactorRegistratorInternal(Native.IEditorReactor* nativeEditorReactor, EditorReactorInternal managedEditorReactor)
        {
            m_nativeEditorReactor = nativeEditorReactor;
            m_managedEditorReactor = managedEditorReactor;
            bool constructed = false;
            try
            {
                Guard.ThrowIf.Argument.IsNullPointer(nativeEditorReactor, "nativeEditorReactor");
                Guard.ThrowIf.Argument.IsNull(managedEditorReactor, "managedEditorReactor");
                // A throw from the guards leaves m_cliEditorReactor null, so cleanup skips it. A
                // failed registration leaves it set, so cleanup passes it back and deletes it.
                m_cliEditorReactor = (global::CLI.IEditorReactor*)global::Module1.ConstructEditorReactor((EditorReactor*)global::Module1.@new(24), managedEditorReactor);
                Throw.IfFail(global::Module1.IEditorReactor_AddReactor(m_nativeEditorReactor, m_cliEditorReactor, true));
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Dispose(true);
            }
        }

        protected sealed override unsafe void FreeUnmanagedResources()
        {
            if (m_cliEditorReactor != null)
            {
                // This call precedes delete, while the reactor memory is still valid. The pointer
                // is then nulled so that a repeated cleanup does nothing.
                global::Module1.IEditorReactor_AddReactor(m_nativeEditorReactor, m_cliEditorReactor, false);
                global::Module1.delete(m_cliEditorReactor, 24);
                m_cliEditorReactor = null;
            }
        }
    }
}
