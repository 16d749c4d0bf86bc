/*
 * Hands out a new ContextMenu on every Create call and throws once the factory has been disposed.
 */
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.EditorContextMenu
{
    internal sealed class ContextMenuFactoryInternal: Disposable, IContextMenuFactory
    {
        public IContextMenuInternal Create()
        {
            base.ThrowIfDisposed();
            return new ContextMenu();
        }


    }
}
