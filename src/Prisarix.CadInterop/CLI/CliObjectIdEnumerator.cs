/*
 * Enumerates object ids over a native iterator that it owns. The constructor gets the iterator
 * from the create delegate and passes on the erased-entity flag. Dispose hands the iterator to the
 * delete delegate exactly once.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.Scaffolding;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    internal partial class CliObjectIdEnumerator : IDisposable, IEnumerator<ObjectId>
    {
        private unsafe IGateDbObjectIterator* m_iterator;
        private bool m_firstMoveNext;

        /// <summary>
        /// Also serves as the released flag: it is nulled after the delete call, so a later release
        /// does nothing.
        /// </summary>
        private DeleteDbObjectIteratorDelegate m_deleteCallback;

        internal unsafe CliObjectIdEnumerator(
                                                CreateDbObjectIteratorDelegate createDelegate,
                                                DeleteDbObjectIteratorDelegate deleteCallback,
                                                bool skipErasedEntities
                                             )
        {
            m_firstMoveNext = true;
            m_deleteCallback = deleteCallback;

            Guard.ThrowIf.Argument.IsNull(createDelegate, "createDelegate");
            Guard.ThrowIf.Argument.IsNull(deleteCallback, "deleteCallback");

            // The iterator is created here, so from this point the caller must dispose this
            // enumerator. The guard below rejects a null result.
            m_iterator = createDelegate(skipErasedEntities);

            Guard.ThrowIf.Field.IsNullPointer(m_iterator, "m_iterator");
        }

        /// <summary>
        /// Calling Dispose twice does no harm. The first call deletes the iterator and clears both
        /// fields, and the second finds m_deleteCallback null and returns.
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

        #region IEnumerator Members

        object System.Collections.IEnumerator.Current
        {
            get { return Current; }
        }

        public virtual void Reset()
        {
            throw new NotImplementedException();
        }

        #endregion IEnumerator Members

        #region Dtor

        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing
        )
        {
            // With disposing false nothing is released, since the delete delegate is itself a
            // managed object.
            if (disposing)
            {
                NativeReleaseIterator();
            }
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
