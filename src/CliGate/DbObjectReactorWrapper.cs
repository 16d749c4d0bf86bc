using Prisarix.Scaffolding;
using Native = CLI;

internal unsafe sealed class DbObjectReactorWrapper
{
    private Native.DbObjectReactor *m_cliReactor;

    internal DbObjectReactorWrapper(Native.DbObjectReactor *cliReactor)
    {
	    this.m_cliReactor = cliReactor;
        Guard.ThrowIf.Argument.IsNullPointer(cliReactor, "cliReactor");
    }

    internal Native.DbObjectReactor *CliReactor()
    {
        return m_cliReactor;
    }
}
