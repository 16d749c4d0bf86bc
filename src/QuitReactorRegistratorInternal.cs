using Native;
using Prisarix.Scaffolding;

internal sealed class QuitReactorRegistratorInternal : Disposable
{
    private unsafe IQuitReactor* m_nativeQuitReactor;
    private unsafe CLI.IQuitReactor* m_cliQuitReactor;
}
