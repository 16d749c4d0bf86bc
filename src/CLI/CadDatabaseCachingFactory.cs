using Guard;

using Prisarix.Scaffolding;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;

using Prisarix.Common.CommonTypes;

internal class CadDatabaseCachingFactory : Disposable, ICadDatabaseCachingFactory
{
    #region Fields
    private ICadDatabaseFactory m_cadDatabaseFactory;
    #endregion

    #region Initialization and termination
    /// <param name="cadDatabaseFactory">CAD database factory</param>
    internal CadDatabaseCachingFactory(ICadDatabaseFactory cadDatabaseFactory)
    {
        m_cadDatabaseFactory = cadDatabaseFactory;

        // When exception occurs in constructor dispose must be called
        // to unwind all initialized members.
        bool completed = false;
        try
        {
            ThrowIf.Argument.IsNull<ICadDatabaseFactory>(cadDatabaseFactory, "cadDatabaseFactory");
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
