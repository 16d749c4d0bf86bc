/*
 * Wraps a native environment-variables manager pointer for the managed
 * IEnvironmentVariablesManager; a null pointer makes the constructor dispose the partly built
 * instance and throw.
 */
using Prisarix.CadInterop;
using Prisarix.Scaffolding;

using Prisarix.CadInterop.Services;

internal unsafe sealed class EnvironmentVariablesManagerInternal : Disposable, IEnvironmentVariablesManager
{
    private Native.IEnvironmentVariablesManager *m_variablesManager;

internal EnvironmentVariablesManagerInternal(Native.IEnvironmentVariablesManager *variablesManager)
    {
	this.m_variablesManager = variablesManager;
        var constructed = false;
        try
        {
	        Guard.ThrowIf.Argument.IsNullPointer(variablesManager, "variablesManager");
            constructed = true;
	    }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }
}
