/*
 * Wraps the native document manager and returns its documents as a list, built by enumerating
 * native document iterators through the document caching factory. The constructor stores three
 * dependencies and then validates them. Every lookup is first checked against disposal.
 */
namespace Prisarix.CadInterop.Services;

using CadInterop.CLI;
using Collections.Generic;
using Collections;
using Exceptions;
using Objects.Primitives;
using Runtime.CompilerServices;
using Runtime.InteropServices;
using Scaffolding;

internal sealed unsafe partial class DocManagerInternal : Disposable, IDocManager
{
    private Native.IDocManager* m_docManager;
    private ICadDocumentCachingFactory m_cadDocumentCachingFactory;
    private ICadDatabaseCachingFactory m_databaseCachingFactory;

    internal DocManagerInternal(Native.IDocManager* docManager,
                                ICadDocumentCachingFactory cadDocumentCachingFactory,
                                ICadDatabaseCachingFactory databaseCachingFactory)
    {
        m_docManager = docManager;
        m_cadDocumentCachingFactory = cadDocumentCachingFactory;
        m_databaseCachingFactory = databaseCachingFactory;
        // Validation runs after the fields are assigned, but a null argument still makes the
        // constructor throw, so a caller never receives an instance that has a null dependency.
        Guard.ThrowIf.Argument.IsNullPointer(docManager, nameof(docManager));
        Guard.ThrowIf.Argument.IsNull(cadDocumentCachingFactory, nameof(cadDocumentCachingFactory));
        Guard.ThrowIf.Argument.IsNull(databaseCachingFactory, nameof(databaseCachingFactory));
    }

    public IReadOnlyList<ICadDocument> GetDocuments()
    {
        ThrowIfDisposed();
        NewDocumentIteratorDelegate newIteratorDelegate = CreateDocumentIterator;
        DeleteDocumentIteratorDelegate deleteIteratorDelegate =
            DeleteDocumentIterator;
        DocumentEnumerable enumerable =
          new(m_cadDocumentCachingFactory, newIteratorDelegate,
          deleteIteratorDelegate);
        // The enumerable is read to the end at once into a new list, so enumeration finishes
        // inside this call and the caller gets a fixed snapshot rather than a lazy sequence.
        List<ICadDocument> result = [.. enumerable];
        return result;
    }
}
