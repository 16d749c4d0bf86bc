/*
 * Holds the environment provider and the descriptor keeper used for database access, and rejects a
 * null for either.
 */
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    internal sealed class CadDatabaseProviderInternal : Disposable, ICadDatabaseProviderInternal
    {
        private CadEnvironmentInternalProvider m_environmentProvider;
        private CadObjectDescriptorKeeper m_cadObjectDescriptorKeeper;

        internal CadDatabaseProviderInternal(CadEnvironmentInternalProvider environmentProvider, CadObjectDescriptorKeeper cadObjectDescriptorKeeper)
        {
            // The fields are assigned before the checks. If a check fails, constructed stays
            // false, and Dispose(true) runs in finally before the ArgumentNullException leaves the
            // constructor.
            m_environmentProvider = environmentProvider;
            m_cadObjectDescriptorKeeper = cadObjectDescriptorKeeper;
            bool constructed = false;
            try
            {
                Guard.ThrowIf.Argument.IsNull(environmentProvider, nameof(environmentProvider));
                Guard.ThrowIf.Argument.IsNull(cadObjectDescriptorKeeper, nameof(cadObjectDescriptorKeeper));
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
    }
}
