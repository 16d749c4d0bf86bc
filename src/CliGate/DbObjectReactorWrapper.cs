/*
 * Holds one native DbObjectReactor pointer as a dictionary value; construction throws on a null
 * pointer.
 */
using Prisarix.Scaffolding;

internal unsafe sealed class DbObjectReactorWrapper
{
    private DbObjectReactor *m_cliReactor;

    internal DbObjectReactorWrapper(DbObjectReactor *cliReactor)
    {
	    this.m_cliReactor = cliReactor;
        Guard.ThrowIf.Argument.IsNullPointer(cliReactor, "cliReactor");
    }

    internal DbObjectReactor *CliReactor()
    {
        return m_cliReactor;
    }
}
