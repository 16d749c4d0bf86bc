/*
 * Holds the environment provider for palette management and rejects a null one.
 */
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    internal sealed class CadPaletteManagerInternal : Disposable
    {
        private CadEnvironmentInternalProvider m_environmentProvider;

        internal CadPaletteManagerInternal(CadEnvironmentInternalProvider environmentProvider)
        {
            // The field is assigned before the check, so on a null argument Dispose(true) runs in
            // finally before the exception propagates.
            m_environmentProvider = environmentProvider;
            bool constructed = false;
            try
            {
                Guard.ThrowIf.Argument.IsNull(environmentProvider, nameof(environmentProvider));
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
