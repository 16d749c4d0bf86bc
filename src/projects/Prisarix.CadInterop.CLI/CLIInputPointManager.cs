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

        #region IInputPointManager Members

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
    }
}
