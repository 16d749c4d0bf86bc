/*
 * Connects a managed document manager reactor to a native one. Construction builds a 24-byte
 * native reactor around the managed object and registers it with true. FreeUnmanagedResources
 * passes it back with false and then deletes it.
 */
using Prisarix.Scaffolding;
using Prisarix.CadInterop.Reactors.ApplicationReactors;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class DocManagerReactorRegistratorInternal : Disposable
    {
        private unsafe Native.IDocManagerReactor* m_nativeDocManagerReactor;

        /// <summary>
        /// Kept referenced but not disposed here, because FreeUnmanagedResources releases only the
        /// native reactor.
        /// </summary>
        private DocManagerReactorInternal m_managedDocManagerReactor;

        private unsafe global::CLI.IDocManagerReactor* m_cliDocManagerReactor;

        internal unsafe DocManagerReactorRegistratorInternal(Native.IDocManagerReactor* nativeDocManagerReactor, DocManagerReactorInternal managedDocManagerReactor)
        {
            m_nativeDocManagerReactor = nativeDocManagerReactor;
            m_managedDocManagerReactor = managedDocManagerReactor;
            bool constructed = false;
            try
            {
                Guard.ThrowIf.Argument.IsNullPointer(nativeDocManagerReactor, "nativeDocManagerReactor");
                Guard.ThrowIf.Argument.IsNull(managedDocManagerReactor, "managedDocManagerReactor");
                m_cliDocManagerReactor = (global::CLI.IDocManagerReactor*)global::Module1.ConstructDocManagerReactor((DocManagerReactor*)global::Module1.@new(24), managedDocManagerReactor);
                // A failing result throws, and because m_cliDocManagerReactor is already set,
                // cleanup still passes it back with false and deletes it.
                Throw.IfFail(global::Module1.IDocManagerReactor_AddReactor(m_nativeDocManagerReactor, m_cliDocManagerReactor, true));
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
            if (m_cliDocManagerReactor != null)
            {
                // Passed back with false before delete, while its memory is still valid. The
                // pointer is then nulled so that a repeated call does nothing.
                global::Module1.IDocManagerReactor_AddReactor(m_nativeDocManagerReactor, m_cliDocManagerReactor, false);
                global::Module1.delete(m_cliDocManagerReactor, 24);
                m_cliDocManagerReactor = null;
            }
        }
    }
}
