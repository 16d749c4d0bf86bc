/*
 * Attaches named editor context menus to CAD object classes and detaches them. AddMenu records the
 * menu descriptor with its object descriptor, creates the native menu, and attaches it under the
 * object descriptor's name. RemoveMenu detaches the menu by both names and reports whether it did.
 */
using Prisarix.CadInterop.EditorContextMenu;

namespace Prisarix.CadInterop
{
    internal sealed partial class EditorUIContextMenuManagerInternal
    {
        public unsafe void AddMenu(MenuDescriptor descriptor, CadObjectDescriptor objectDescriptor)
        {
            base.ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(descriptor, nameof(descriptor));
            Guard.ThrowIf.Argument.IsNull(objectDescriptor, nameof(objectDescriptor));

            // The menu is recorded first so that the catch can drop the record if creation or
            // attachment throws.
            m_menus.Add(descriptor, objectDescriptor);
            try
            {
                global::CLI.IEditorUIContextMenu* menu = global::Module1.IEditorUIContextMenuFactory_Create(m_editorUIContextMenuFactory, descriptor.Name);
                Throw.IfFail(global::Module1.IEditorUIContextMenuAttacher_Attach(m_editorUIContextMenuAttacher, menu, objectDescriptor.Name));
            }
            catch
            {
                m_menus.Remove(descriptor);
                throw;
            }
        }

        private unsafe bool RemoveMenu(MenuDescriptor descriptor, CadObjectDescriptor objectDescriptor)
        {
            return global::Module1.IEditorUIContextMenuAttacher_Detach(m_editorUIContextMenuAttacher, descriptor.Name, objectDescriptor.Name);
        }
    }
}
