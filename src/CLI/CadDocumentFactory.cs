/*
 * Creates a CadDocument for a native document pointer, giving it the input point manager caching
 * factory, the database caching factory and the selection set manager factory received at
 * construction. It does no caching, so every call yields a new document. CadDocumentCachingFactory
 * is what keeps one document per pointer. Nothing in this class disposes the three dependencies;
 * it only holds them.
 */
using Guard;

using Prisarix.Scaffolding;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects.Primitives;

internal class CadDocumentFactory : Disposable, ICadDocumentFactory
{
    #region Fields
    private Prisarix.CadInterop.IInputPointManagerCachingFactory m_inputPointManagerCachingFactory;
    private ICadDatabaseCachingFactory m_cadDatabaseCachingFactory;
    private ISelectionSetManagerFactory m_selectionSetManagerFactory;
    #endregion

    #region Initialization and termination
    /// <param name="inputPointManagerCachingFactory">Input point manager caching factory</param>
    /// <param name="cadDatabaseCachingFactory">Cad database caching factory</param>
    /// <param name="selectionSetManagerFactory">Selection set manager factory</param>
    internal CadDocumentFactory( 
        Prisarix.CadInterop.IInputPointManagerCachingFactory inputPointManagerCachingFactory, 
        ICadDatabaseCachingFactory cadDatabaseCachingFactory,
        ISelectionSetManagerFactory selectionSetManagerFactory)
    {
        m_inputPointManagerCachingFactory = inputPointManagerCachingFactory;
        m_cadDatabaseCachingFactory = cadDatabaseCachingFactory;
        m_selectionSetManagerFactory = selectionSetManagerFactory;

        // When exception occurs in constructor dispose must be called
        // to unwind all initialized members.
        bool completed = false;
        try
        {
            // The checks run in parameter order, so when several arguments are null the exception
            // names the first one.
            ThrowIf.Argument.IsNull<Prisarix.CadInterop.IInputPointManagerCachingFactory>(inputPointManagerCachingFactory, "inputPointManagerCachingFactory");
            ThrowIf.Argument.IsNull<ICadDatabaseCachingFactory>(cadDatabaseCachingFactory, "cadDatabaseCachingFactory");
            ThrowIf.Argument.IsNull<ISelectionSetManagerFactory>(selectionSetManagerFactory, "selectionSetManagerFactory");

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

    #region ICadDocumentFactory implementation
    public unsafe CadDocument Create(Native.ICadDocument* nativeDocument)
    {
        ThrowIfDisposed();
        // Every document created here shares the same three dependency instances.
        return new CadDocument(nativeDocument, m_inputPointManagerCachingFactory, m_cadDatabaseCachingFactory, m_selectionSetManagerFactory);
    }
    #endregion
}
