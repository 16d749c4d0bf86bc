/*
 * Enumerates CAD documents over a native document iterator, which it creates in its constructor
 * and deletes on Dispose. All three arguments must be non-null, and so must the iterator returned
 * by the create delegate.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.Scaffolding;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    internal sealed partial class DocumentEnumerator : IDisposable, IEnumerator<ICadDocument>
    {
        private DeleteDocumentIteratorDelegate m_deleteDelegate;
        private ICadDocumentCachingFactory m_documentFactory;

        private unsafe Native.IDocumentIterator* m_iterator;
        private bool m_first;

        public unsafe DocumentEnumerator(
                                           NewDocumentIteratorDelegate createDelegate,
                                           DeleteDocumentIteratorDelegate deleteDelegate,
                                           ICadDocumentCachingFactory cadDocumentCachingFactory
                                        )
        {
            // The delete delegate and the factory are stored before the checks. A null argument
            // makes the constructor throw, and in that case no iterator is created.
            m_deleteDelegate = deleteDelegate;
            m_documentFactory = cadDocumentCachingFactory;
            m_first = true;

            Guard.ThrowIf.Argument.IsNull(createDelegate, "createDelegate");
            Guard.ThrowIf.Argument.IsNull(deleteDelegate, "deleteDelegate");
            Guard.ThrowIf.Argument.IsNull(cadDocumentCachingFactory, "cadDocumentCachingFactory");

            // The native iterator exists from here on, so the caller owns it and must dispose this
            // enumerator, as foreach does.
            m_iterator = createDelegate();

            Guard.ThrowIf.Field.IsNullPointer(m_iterator, "m_iterator");
        }

        /// <summary>
        /// Here the iterator pointer itself is the released flag. After deletion it is null, so a
        /// second Dispose does not call the delete delegate again.
        /// </summary>
        private unsafe void NativeReleaseIterator()
        {
            if (m_iterator != null)
            {
                m_deleteDelegate(m_iterator);
                m_iterator = null;
            }
        }

        #region IEnumerator implementation

        public void Reset()
        {
            throw new NotImplementedException();
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        #endregion

        protected void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing
        )
        {
            // With disposing false nothing is released.
            if (disposing)
            {
                // Release the inner iterator.
                NativeReleaseIterator();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
