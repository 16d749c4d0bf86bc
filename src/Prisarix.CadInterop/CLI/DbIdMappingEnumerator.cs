/*
 * Enumerates pairs of database ids from a native mapping iterator that it owns. The create
 * delegate supplies the iterator at construction, and the delete delegate frees it once on
 * Dispose.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.Scaffolding;
using System;
using System.Collections.Generic;

namespace Prisarix.CadInterop.CLI
{
    internal partial class DbIdMappingEnumerator : IDisposable, IEnumerator<DbIdPair>
    {
        private unsafe Native.IDbIdMappingIterator* m_iterator;
        private bool m_firstMoveNext;

        /// <summary>
        /// Nulled after use, so it also marks the iterator as released.
        /// </summary>
        private DeleteIteratorDelegate m_deleteCallback;

        internal unsafe DbIdMappingEnumerator(CreateIteratorDelegate createDelegate, DeleteIteratorDelegate deleteCallback)
        {
            m_firstMoveNext = true;
            m_deleteCallback = deleteCallback;

            Guard.ThrowIf.Argument.IsNull(createDelegate, "createDelegate");
            Guard.ThrowIf.Argument.IsNull(deleteCallback, "deleteCallback");

            // The iterator is created now, so from this point the caller owns a native iterator
            // and must dispose the enumerator. A null iterator makes the guard throw.
            m_iterator = createDelegate();

            Guard.ThrowIf.Field.IsNullPointer(m_iterator, "m_iterator");
        }

        /// <summary>
        /// A second Dispose finds the callback null and skips the delete, so the native iterator is
        /// freed at most once.
        /// </summary>
        private unsafe void NativeReleaseIterator()
        {
            if (m_deleteCallback != null)
            {
                m_deleteCallback(m_iterator);
                m_deleteCallback = null;

                m_iterator = null;
            }
        }

        #region IEnumerator<DbIdPair> Members

        object System.Collections.IEnumerator.Current
        {
            get { return Current; }
        }

        public virtual void Reset()
        {
            throw new NotImplementedException();
        }

        #endregion IEnumerator<DbIdPair> Members

        #region Dtor

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                NativeReleaseIterator();
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Members

        #endregion Dtor
    }
}
