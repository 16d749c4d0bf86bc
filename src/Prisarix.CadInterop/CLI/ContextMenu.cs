/*
 * Disposable context menu object that holds a native CMenu pointer and a list of child ContextMenu
 * objects.
 */
using Prisarix.CadInterop.EditorContextMenu;
using Prisarix.Scaffolding;
using System.Collections.Generic;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class ContextMenu : Disposable, IContextMenuInternal
    {
        private unsafe CMenu* m_pMenu;
        private List<ContextMenu> m_children;
    }
}
