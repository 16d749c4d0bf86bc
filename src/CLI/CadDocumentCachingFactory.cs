using Guard;

using Prisarix.Scaffolding;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects.Primitives;

internal class CadDocumentCachingFactory : Disposable, ICadDocumentCachingFactory
{
    #region Fields
    private ICadDocumentFactory m_cadDocumentFactory;
    #endregion

    #region Initialization and termination
    /// <param name="cadDocumentFactory">CAD document factory</param>
    internal CadDocumentCachingFactory(ICadDocumentFactory cadDocumentFactory)
    {
        m_cadDocumentFactory = cadDocumentFactory;

        // When exception occurs in constructor dispose must be called
        // to unwind all initialized members.
        bool completed = false;
        try
        {
            ThrowIf.Argument.IsNull<ICadDocumentFactory>(cadDocumentFactory, "cadDocumentFactory");
            completed = true;
        }
        finally
        {
            if (!completed)
            {
                Dispose(true);
            }
        }
    }
    #endregion
}
