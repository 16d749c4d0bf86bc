/*
 * Wraps a native document manager pointer and exposes the open documents as a managed list.
 * GetDocuments wraps the iterator create and delete methods as delegates, passes them with the
 * document caching factory to DocumentEnumerable, and copies the result into a new list. The
 * constructor assigns its fields, validates them, and disposes itself if any check throws.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;
using System.Collections.Generic;

namespace Prisarix.CadInterop
{
    internal sealed partial class CliDocManager : Disposable, IDocManager
    {
        private unsafe IGateDocManager* m_docManager;
        private ICadDocumentCachingFactory m_cadDocumentCachingFactory;
        private ICadDatabaseCachingFactory m_databaseCachingFactory;

        internal unsafe CliDocManager(
            IGateDocManager* docManager,
            ICadDocumentCachingFactory cadDocumentCachingFactory,
            ICadDatabaseCachingFactory databaseCachingFactory)
        {
            m_docManager = docManager;
            m_cadDocumentCachingFactory = cadDocumentCachingFactory;
            m_databaseCachingFactory = databaseCachingFactory;

            bool isSuccess = false;
            try
            {
                Guard.ThrowIf.Argument.IsNullPointer(docManager, nameof(docManager));
                Guard.ThrowIf.Argument.IsNull(cadDocumentCachingFactory, nameof(cadDocumentCachingFactory));
                Guard.ThrowIf.Argument.IsNull(databaseCachingFactory, nameof(databaseCachingFactory));

                isSuccess = true;
            }
            finally
            {
                if (false == isSuccess)
                {
                    Dispose(true);
                }
            }
        }

        public unsafe IReadOnlyList<ICadDocument> GetDocuments()
        {
            ThrowIfDisposed();

            NewDocumentIteratorDelegate newIterator = CreateDocumentIterator;
            DeleteDocumentIteratorDelegate deleteIterator = DeleteDocumentIterator;

            // The List constructor enumerates the whole sequence right away, so the caller gets a
            // fresh copy that later document changes do not alter.
            return new List<ICadDocument>(new DocumentEnumerable(m_cadDocumentCachingFactory, newIterator, deleteIterator));
        }
    }
}
