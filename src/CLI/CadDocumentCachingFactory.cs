/*
 * Keeps one CadDocument per native document pointer and creates it through ICadDocumentFactory on
 * first request. Remove does not dispose a document. It marks the document closed with WasClosed
 * and moves it to a closed list. Both open and closed documents are disposed only when this cache
 * is disposed.
 */
using Guard;

using Prisarix.Scaffolding;

using System.Collections.Generic;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects.Primitives;

internal class CadDocumentCachingFactory : Disposable, ICadDocumentCachingFactory
{
    #region Fields
    private ICadDocumentFactory m_cadDocumentFactory;
    private Dictionary<nint, CadDocument> m_documents = new Dictionary<nint, CadDocument>();
    /// <summary>
    /// Closed documents stay alive here until the cache is disposed. The list grows by one for each
    /// Remove that finds its pointer.
    /// </summary>
    private List<CadDocument> m_closedDocuments = new List<CadDocument>();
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

    #region ICadDocumentCachingFactory implementation
    public unsafe CadDocument Get(Native.ICadDocument* nativeDocument)
    {
        ThrowIfDisposed();
        ThrowIf.Argument.IsNullPointer(nativeDocument, "nativeDocument");

        // The same pointer always returns the same instance. A throwing Create leaves nothing
        // stored.
        if (!m_documents.TryGetValue((nint)nativeDocument, out CadDocument document))
        {
            document = m_cadDocumentFactory.Create(nativeDocument);
            m_documents.Add((nint)nativeDocument, document);
        }
        return document;
    }
    #endregion

    #region Methods
    internal unsafe void Remove(Native.ICadDocument* nativeDocument)
    {
        // An unknown pointer is ignored, so a repeated Remove for one pointer neither calls
        // WasClosed again nor adds the document twice.
        if (m_documents.Remove((nint)nativeDocument, out CadDocument document))
        {
            document.WasClosed();
            m_closedDocuments.Add(document);
        }
    }

    protected override void FreeManagedResources()
    {
        foreach (CadDocument document in m_documents.Values)
        {
            document.Dispose();
        }
        m_documents.Clear();
        // Open documents are disposed first, then the closed ones.
        m_closedDocuments.ForEach(document => document.Dispose());
        m_closedDocuments.Clear();
    }
    #endregion
}
