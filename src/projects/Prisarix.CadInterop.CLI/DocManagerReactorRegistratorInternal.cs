using Prisarix.Scaffolding;
using Prisarix.CadInterop.Reactors.ApplicationReactors;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class DocManagerReactorRegistratorInternal : Disposable
    {
        private unsafe Native.IDocManagerReactor* m_nativeDocManagerReactor;

        private DocManagerReactorInternal m_managedDocManagerReactor;

        private unsafe CLI.IDocManagerReactor* m_cliDocManagerReactor;
    }
}
