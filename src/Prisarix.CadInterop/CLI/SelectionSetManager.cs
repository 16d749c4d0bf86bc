/*
 * Connects a native selection set manager to managed selection set reactors. Construction builds
 * one native reactor around a managed dispatcher and registers it with true. After that,
 * AddReactor and RemoveReactor only change the dispatcher's listener set. Release passes the
 * native reactor back with false, deletes it and disposes the dispatcher.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Reactors.SelectionSetReactor;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.CLI
{
    internal class SelectionSetManager : Disposable, ISelectionSetManager
    {
        private SelectionSetReactorInternal m_managedSelectionSetReactor;

        private unsafe SelectionSetReactor* m_cliSelectionSetReactor;

        private unsafe Native.ISelectionSetManager* m_selectionSetManager;

        /// <summary>
        /// Stored here and also handed to the native reactor at construction.
        /// </summary>
        private ICadDatabaseCachingFactory m_cadDatabaseCachingFactory;

        internal unsafe SelectionSetManager(Native.ISelectionSetManager* selectionSetManager, ICadDatabaseCachingFactory cadDatabaseCachingFactory)
        {
            // Assigned before the checks so that the cleanup in finally can see them. A null
            // manager throws before any reactor is built.
            m_selectionSetManager = selectionSetManager;
            m_cadDatabaseCachingFactory = cadDatabaseCachingFactory;

            bool fullyConstructed = false;

            try
            {
                Guard.ThrowIf.Argument.IsNullPointer(selectionSetManager, "selectionSetManager");
                Guard.ThrowIf.Argument.IsNull(cadDatabaseCachingFactory, "cadDatabaseCachingFactory");

                m_managedSelectionSetReactor = new SelectionSetReactorInternal();
                // The 24 given to @new must equal the 24 given to delete during release.
                m_cliSelectionSetReactor = global::Module1.ConstructSelectionSetReactor((SelectionSetReactor*)global::Module1.@new(24), m_managedSelectionSetReactor, cadDatabaseCachingFactory);
                Throw.IfFail(global::Module1.ISelectionSetManager_AddReactor(m_selectionSetManager, m_cliSelectionSetReactor, true));

                fullyConstructed = true;
            }
            finally
            {
                if (!fullyConstructed)
                    Dispose(true);
            }
        }

        #region ISelectionSetManager members

        /// <summary>
        /// These methods are virtual, but the release step is a sealed override, so derived classes
        /// cannot change cleanup.
        /// </summary>
        public virtual void AddReactor(ISelectionSetReactor selectionSetReactor)
        {
            ThrowIfDisposed();

            Guard.ThrowIf.Argument.IsNull(selectionSetReactor, "selectionSetReactor");

            m_managedSelectionSetReactor.AddReactor(selectionSetReactor);
        }

        public virtual void RemoveReactor(ISelectionSetReactor selectionSetReactor)
        {
            ThrowIfDisposed();

            Guard.ThrowIf.Argument.IsNull(selectionSetReactor, "selectionSetReactor");

            m_managedSelectionSetReactor.RemoveReactor(selectionSetReactor);
        }

        #endregion ISelectionSetManager members

        protected sealed override unsafe void FreeUnmanagedResources()
        {
            if (m_cliSelectionSetReactor != null)
            {
                // The result is not checked, so the delete and the dispatcher disposal still run
                // if this call fails.
                global::Module1.ISelectionSetManager_AddReactor(m_selectionSetManager, m_cliSelectionSetReactor, false);
                global::Module1.delete(m_cliSelectionSetReactor, 24);
                m_cliSelectionSetReactor = null;
            }
            m_managedSelectionSetReactor?.Dispose();
        }
    }
}
