using Prisarix.Scaffolding;
using Prisarix.CadInterop.Reactors.ApplicationReactors;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class EditorReactorRegistratorInternal : Disposable
    {
        private unsafe Native.IEditorReactor* m_nativeEditorReactor;

        private EditorReactorInternal m_managedEditorReactor;

        private unsafe CLI.IEditorReactor* m_cliEditorReactor;
    }
}
