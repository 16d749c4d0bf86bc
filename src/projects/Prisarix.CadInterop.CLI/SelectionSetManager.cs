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

        private ICadDatabaseCachingFactory m_cadDatabaseCachingFactory;

        #region ISelectionSetManager members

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
    }
}
