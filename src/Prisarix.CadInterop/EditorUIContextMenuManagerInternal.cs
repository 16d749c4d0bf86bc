/*
 * Maps each editor context menu descriptor to a CAD object descriptor. It holds native attacher
 * and factory pointers, an environment provider and a logger. RemoveMenu(descriptor) finds the
 * object descriptor and hands both descriptors to the two-argument RemoveMenu, whose boolean
 * result decides whether to throw. Disposal passes every mapped pair to that overload.
 */
using Prisarix.CadInterop.EditorContextMenu;
using Prisarix.Common.Logging;
using Prisarix.Scaffolding;
using System;
using System.Collections.Generic;

namespace Prisarix.CadInterop
{
    internal sealed partial class EditorUIContextMenuManagerInternal: Disposable, IEditorUIContextMenuManager
    {
        private Dictionary<MenuDescriptor, CadObjectDescriptor> m_menus;
        private unsafe Native.IEditorUIContextMenuAttacher* m_editorUIContextMenuAttacher;
        private unsafe Native.IEditorUIContextMenuFactory* m_editorUIContextMenuFactory;
        private CadEnvironmentInternalProvider m_environmentProvider;
        private ILogger m_logger;

        internal unsafe EditorUIContextMenuManagerInternal(Native.IEditorUIContextMenuAttacher* editorUIContextMenuAttacher, Native.IEditorUIContextMenuFactory* editorUIContextMenuFactory, CadEnvironmentInternalProvider environmentProvider, ILogger logger)
        {
            m_editorUIContextMenuAttacher = editorUIContextMenuAttacher;
            m_editorUIContextMenuFactory = editorUIContextMenuFactory;
            m_environmentProvider = environmentProvider;
            m_logger = logger;
            m_menus = new Dictionary<MenuDescriptor, CadObjectDescriptor>();
            bool constructed = false;
            try
            {
                

                Guard.ThrowIf.Argument.IsNullPointer(editorUIContextMenuAttacher, nameof(editorUIContextMenuAttacher));
                Guard.ThrowIf.Argument.IsNullPointer(editorUIContextMenuFactory, nameof(editorUIContextMenuFactory));
                Guard.ThrowIf.Argument.IsNull(environmentProvider, nameof(environmentProvider));
                Guard.ThrowIf.Argument.IsNull(logger, nameof(logger));
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Dispose(true);
                }
            }
        }

        public void RemoveMenu(MenuDescriptor descriptor)
        {
            base.ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(descriptor, nameof(descriptor));
            bool isRemoved;
            // The indexer throws KeyNotFoundException for an unknown descriptor, leaving the map
            // unchanged.
            var objectDescriptor = m_menus[descriptor];
          
            isRemoved = RemoveMenu(descriptor, objectDescriptor);
            // The entry is dropped whether or not detaching succeeded. A failed detach is reported
            // once by the exception below and is not retried on disposal.
            m_menus.Remove(descriptor);
            if(!isRemoved)
            {
                throw new Exception("Unable to detach context menu");
            }
        }

        protected sealed override void FreeUnmanagedResources()
        {
            // The map is enumerated by hand. During disposal, the boolean result of each detach is
            // ignored, so a failed detach goes unreported. An exception from one menu ends the
            // loop.
            var menuItems = m_menus.GetEnumerator();
            if(menuItems.MoveNext())
            {
                do
                {
                    var value = menuItems.Current;
                    RemoveMenu(value.Key, value.Value);
                } while (menuItems.MoveNext());
            }
        }


    }
}
