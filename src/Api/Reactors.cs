/*
 * Provides the two storage shapes behind reactor registration and the typed wrappers built on
 * them. ReactorList keeps an ordered, duplicate-free list that derived classes add to and remove
 * from, while SingleReactor holds at most one reactor that can be replaced or cleared. Each
 * wrapper fixes the reactor interface, and some expose public methods that forward to the
 * protected or base members.
 */
using System.Collections.Generic;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.Reactors
{
    public abstract class ReactorList<TReactor> : Disposable where TReactor : class
    {
        private readonly List<TReactor> m_reactors = new List<TReactor>();

        /// <summary>
        /// This is the live list, not a copy: an Add or Remove during a foreach over it makes the
        /// enumerator throw InvalidOperationException.
        /// </summary>
        internal IReadOnlyList<TReactor> Reactors => m_reactors;

        protected void Add(TReactor reactor)
        {
            ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(reactor, nameof(reactor));
            // Contains uses the default equality comparer, so adding a reactor that is already
            // present, or one equal to it, adds nothing; registration order is kept because Add
            // appends.
            if (!m_reactors.Contains(reactor))
            {
                m_reactors.Add(reactor);
            }
        }

        protected void Remove(TReactor reactor)
        {
            ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(reactor, nameof(reactor));
            // List.Remove drops the first match and returns false when there is none, so removing
            // an unregistered reactor is silently ignored.
            m_reactors.Remove(reactor);
        }
    }

    public abstract class SingleReactor<TReactor> : Disposable where TReactor : class
    {
        /// <summary>
        /// Null until InitializeReactor runs and again after ResetReactor; only this assembly can
        /// read it.
        /// </summary>
        internal TReactor Reactor { get; private set; }

        public void InitializeReactor(TReactor reactor)
        {
            ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(reactor, nameof(reactor));
            // Replaces any reactor already set without notice; null is rejected, so ResetReactor
            // is the only way back to null.
            Reactor = reactor;
        }

        public void ResetReactor()
        {
            ThrowIfDisposed();
            Reactor = null;
        }
    }
}

namespace Prisarix.CadInterop.Reactors.DatabaseReactors
{
    public interface IDatabaseReactor { }

    public sealed class DatabaseReactorInternal : ReactorList<IDatabaseReactor>
    {
        /// <summary>
        /// These public methods forward to the protected Add and Remove, typed to IDatabaseReactor;
        /// the selection, input-context and input-point wrappers below do the same.
        /// </summary>
        public void AddDatabaseReactor(IDatabaseReactor reactor) => Add(reactor);

        public void RemoveDatabaseReactor(IDatabaseReactor reactor) => Remove(reactor);
    }
}

namespace Prisarix.CadInterop.Reactors.ObjectReactors
{
    public interface IDbObjectReactor { }

    public sealed class DbObjectReactorInternal : SingleReactor<IDbObjectReactor>
    {
        /// <summary>
        /// Set by the internal constructor, so only code in this assembly can create this reactor
        /// holder.
        /// </summary>
        private CadEnvironmentInternalProvider m_environmentProvider;
        private Prisarix.Common.Logging.ILogger m_logger;

        internal DbObjectReactorInternal(CadEnvironmentInternalProvider environmentProvider, Prisarix.Common.Logging.ILogger logger)
        {
            m_environmentProvider = environmentProvider;
            m_logger = logger;
        }
    }
}

namespace Prisarix.CadInterop.Reactors.ApplicationReactors
{
    public interface IOnIdleReactor { }
    public interface IDocManagerReactor { }
    public interface IEditorReactor { }
    public interface IQuitReactor { }
    public interface IDocManagerReactorControllerFactory { }
    public interface IQuitReactorControllerFactory { }
    internal interface IDocManagerReactorControllerInternal : System.IDisposable { }
    internal interface IQuitReactorControllerInternal : System.IDisposable { }

    /// <summary>
    /// OnIdle uses a single-reactor slot, while the document-manager, editor and quit reactors use
    /// lists.
    /// </summary>
    public sealed class OnIdleReactorInternal : SingleReactor<IOnIdleReactor> { }
    public sealed class DocManagerReactorInternal : ReactorList<IDocManagerReactor> { }
    public sealed class EditorReactorInternal : ReactorList<IEditorReactor> { }
    public sealed class QuitReactorInternal : ReactorList<IQuitReactor> { }
}

namespace Prisarix.CadInterop.Reactors.MouseClickReactor
{
    public interface IMouseClickReactor { }

    /// <summary>
    /// Mouse-click uses a single slot, while view reactors use a list.
    /// </summary>
    public sealed class MouseClickReactorInternal : SingleReactor<IMouseClickReactor> { }
}

namespace Prisarix.CadInterop.Reactors.ViewReactor
{
    public interface IViewReactor { }

    public sealed class ViewReactorInternal : ReactorList<IViewReactor> { }
}

namespace Prisarix.CadInterop.Reactors.SelectionSetReactor
{
    public interface ISelectionSetReactor { }

    public sealed class SelectionSetReactorInternal : ReactorList<ISelectionSetReactor>
    {
        public void AddReactor(ISelectionSetReactor reactor) => Add(reactor);

        public void RemoveReactor(ISelectionSetReactor reactor) => Remove(reactor);
    }
}

namespace Prisarix.CadInterop.Reactors.InputContextReactors
{
    public interface IInputContextReactor { }

    public sealed class InputContextReactorInternal : ReactorList<IInputContextReactor>
    {
        public void AddInputContextReactor(IInputContextReactor reactor) => Add(reactor);

        public void RemoveInputContextReactor(IInputContextReactor reactor) => Remove(reactor);
    }
}

namespace Prisarix.CadInterop.Reactors.InputPointMonitoring
{
    public interface IInputPointMonitor { }

    public sealed class InputPointMonitorInternal : ReactorList<IInputPointMonitor>
    {
        public void AddInputPointMonitor(IInputPointMonitor monitor) => Add(monitor);

        public void RemoveInputPointMonitor(IInputPointMonitor monitor) => Remove(monitor);
    }
}

namespace Prisarix.CadInterop.Reactors.InputPointFiltering
{
    public interface IInputPointFilter { }

    public sealed class InputPointFilterInternal : SingleReactor<IInputPointFilter>
    {
        /// <summary>
        /// Setting a filter replaces the previous one, and removing clears the slot even if no
        /// filter was set.
        /// </summary>
        public void SetInputPointFilter(IInputPointFilter filter) => InitializeReactor(filter);

        public void RemoveInputPointFilter() => ResetReactor();
    }
}
