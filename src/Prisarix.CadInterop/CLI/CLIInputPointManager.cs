/*
 * Bridges a native input point manager to managed listeners. The constructor builds three native
 * reactors, each wrapping a managed dispatcher, and registers each with the native manager. After
 * that, the public methods only change the listener sets of those dispatchers. Release reverses
 * this: each native reactor is passed back with false and deleted, and then the dispatchers are
 * disposed. Every public method calls ThrowIfDisposed first.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Reactors.InputContextReactors;
using Prisarix.CadInterop.Reactors.InputPointFiltering;
using Prisarix.CadInterop.Reactors.InputPointMonitoring;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CLIInputPointManager : Disposable, IInputPointManager
    {
        private InputContextReactorInternal m_managedInputContextReactor;
        private unsafe InputContextReactor* m_cliInputContextReactor;

        private InputPointMonitorInternal m_managedInputPointMonitor;
        private unsafe InputPointMonitor* m_cliInputPointMonitor;

        private InputPointFilterInternal m_managedInputPointFilter;
        private unsafe CLIInputPointFilter* m_cliInputPointFilter;

        private unsafe Native.IInputPointManager* m_inputPointManager;

        /// <summary>
        /// All fields are assigned and checked inside one try block, and if any step throws, the
        /// finally block disposes the half-built object. For example, a failed monitor registration
        /// leaves the context reactor and monitor pointers set and the filter pointer null, so
        /// cleanup handles exactly those two.
        /// </summary>
        internal unsafe CLIInputPointManager(Native.IInputPointManager* inputPointManager, ICadDocumentCachingFactory cadDocumentCachingFactory)
        {
            // Stored before the null check so that cleanup can see it. With a null argument the
            // check throws before any reactor exists, so cleanup never passes this null pointer
            // on.
            m_inputPointManager = inputPointManager;

            bool fullyConstructed = false;

            try
            {
                Guard.ThrowIf.Argument.IsNullPointer(inputPointManager, "inputPointManager");
                Guard.ThrowIf.Argument.IsNull(cadDocumentCachingFactory, "cadDocumentCachingFactory");

                m_managedInputContextReactor = new InputContextReactorInternal();
                // The 16 passed to @new must match the 16 passed to delete in
                // FreeUnmanagedResources. The managed dispatcher and the document factory go into
                // the native object.
                m_cliInputContextReactor = global::Module1.ConstructInputContextReactor((InputContextReactor*)global::Module1.@new(16), m_managedInputContextReactor, cadDocumentCachingFactory);
                // Throw.IfFail turns a failing registration result into an exception, which sends
                // control to the finally block.
                Throw.IfFail(global::Module1.IInputPointManager_AddReactor(m_inputPointManager, m_cliInputContextReactor, true));

                m_managedInputPointMonitor = new InputPointMonitorInternal();
                m_cliInputPointMonitor = global::Module1.ConstructInputPointMonitor((InputPointMonitor*)global::Module1.@new(24), m_managedInputPointMonitor, cadDocumentCachingFactory);
                Throw.IfFail(global::Module1.IInputPointManager_AddReactor(m_inputPointManager, m_cliInputPointMonitor, true));

                m_managedInputPointFilter = new InputPointFilterInternal();
                // 24 matches the declared Size of CLIInputPointFilter and the size used when it is
                // deleted.
                m_cliInputPointFilter = global::Module1.ConstructCLIInputPointFilter((CLIInputPointFilter*)global::Module1.@new(24), m_managedInputPointFilter, cadDocumentCachingFactory);
                Throw.IfFail(global::Module1.IInputPointManager_AddReactor(m_inputPointManager, m_cliInputPointFilter, true));

                fullyConstructed = true;
            }
            finally
            {
                if (!fullyConstructed)
                    Dispose(true);
            }
        }

        #region IInputPointManager Members

        /// <summary>
        /// Only the managed dispatcher's listener set changes, and the native registration made in
        /// the constructor stays as it is.
        /// </summary>
        public void AddInputContextReactor(IInputContextReactor reactor)
        {
            ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(reactor, "reactor");

            m_managedInputContextReactor.AddInputContextReactor(reactor);
        }

        public void RemoveInputContextReactor(IInputContextReactor reactor)
        {
            ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(reactor, "reactor");

            m_managedInputContextReactor.RemoveInputContextReactor(reactor);
        }

        public void AddInputPointMonitor(IInputPointMonitor inputPointMonitor)
        {
            ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(inputPointMonitor, "inputPointMonitor");

            m_managedInputPointMonitor.AddInputPointMonitor(inputPointMonitor);
        }

        public void RemoveInputPointMonitor(IInputPointMonitor inputPointMonitor)
        {
            ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(inputPointMonitor, "inputPointMonitor");

            m_managedInputPointMonitor.RemoveInputPointMonitor(inputPointMonitor);
        }

        public void SetInputPointFilter(IInputPointFilter inputPointFilter)
        {
            ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(inputPointFilter, "inputPointFilter");

            m_managedInputPointFilter.SetInputPointFilter(inputPointFilter);
        }

        public void RemoveInputPointFilter()
        {
            ThrowIfDisposed();

            m_managedInputPointFilter.RemoveInputPointFilter();
        }

        #endregion IInputPointManager Members

        /// <summary>
        /// Each pointer is null-checked so that a partly built object can be cleaned up, and it is
        /// nulled afterwards so that a second pass does nothing. The native reactors, which were
        /// built around the managed dispatchers, are released before those dispatchers are
        /// disposed.
        /// </summary>
        protected sealed override unsafe void FreeUnmanagedResources()
        {
            if (m_cliInputContextReactor != null)
            {
                // These calls with false are not passed to Throw.IfFail, so the remaining reactors
                // are still released if one call fails.
                global::Module1.IInputPointManager_AddReactor(m_inputPointManager, m_cliInputContextReactor, false);
                global::Module1.delete(m_cliInputContextReactor, 16);
                m_cliInputContextReactor = null;
            }
            if (m_cliInputPointMonitor != null)
            {
                global::Module1.IInputPointManager_AddReactor(m_inputPointManager, m_cliInputPointMonitor, false);
                global::Module1.delete(m_cliInputPointMonitor, 24);
                m_cliInputPointMonitor = null;
            }
            if (m_cliInputPointFilter != null)
            {
                global::Module1.IInputPointManager_AddReactor(m_inputPointManager, m_cliInputPointFilter, false);
                global::Module1.delete(m_cliInputPointFilter, 24);
                m_cliInputPointFilter = null;
            }
            m_managedInputContextReactor?.Dispose();
            m_managedInputPointMonitor?.Dispose();
            m_managedInputPointFilter?.Dispose();
        }
    }
}
