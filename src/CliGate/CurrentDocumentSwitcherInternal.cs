/*
 * Hands out cookies for working with a given document. WorkWith records the document that
 * CliDbManager reports as current at call time and passes it, together with the requested
 * document, to a new CurrentDocumentCookie.
 */
using Prisarix.CadInterop.Services;
using Prisarix.CadInterop.Objects.Primitives;

using Prisarix.CadInterop;
using Prisarix.Scaffolding;

internal sealed class CurrentDocumentSwitcherInternal : Disposable, ICurrentDocumentSwitcher
{
    private CliDocManager m_docManager;

    internal CurrentDocumentSwitcherInternal(CliDocManager docManager)
    {
        m_docManager = docManager;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNull(docManager, "docManager");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                this.Dispose(true);
        }
    }

    #region ICurrentDocumentSwitcher Members

    public ICurrentDocumentCookie WorkWith(ICadDocument document)
    {
        Guard.ThrowIf.Argument.IsNull(document, "document");
        this.ThrowIfDisposed();
        CadDocument previousCurrentDocument = m_docManager.CurrentDocument();
        // The cast requires a CadDocument instance; any other ICadDocument implementation fails
        // with InvalidCastException.
        return new CurrentDocumentCookie((CadDocument)document, previousCurrentDocument);
    }

    #endregion
}
