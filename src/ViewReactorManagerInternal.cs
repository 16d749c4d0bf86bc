using Native;
using Prisarix.CadInterop;
using Prisarix.Scaffolding;

internal sealed class ViewReactorManagerInternal : Disposable
{
    private unsafe IViewReactorManager* m_viewReactorManager;
    private Prisarix.CadInterop.Reactors.ViewReactor.ViewReactorInternal m_managedViewReactor;
    private unsafe CLI.IViewReactor* m_cliViewReactor;
}
