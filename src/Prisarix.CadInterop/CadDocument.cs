/*
 * Wraps a native document pointer behind disposal and closed-state checks. After WasClosed is
 * called, the SelectionSetManager property and NativeInstance throw DocumentWasClosedException,
 * and MakeCurrent fails the same way because it goes through NativeInstance. The constructor asks
 * the factory for a selection set manager bound to this document and disposes itself if any
 * argument check or that request throws. Disposal releases the selection set manager when it
 * implements IDisposable.
 */
using Prisarix.CadInterop.Exceptions;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.Scaffolding;
using System;


namespace Prisarix.CadInterop
{
    internal sealed class CadDocument : Disposable, ICadDocument
    {
        /// <summary>
        /// One-way flag: set by WasClosed and never reset, so a closed document stays unusable.
        /// </summary>
        private bool m_wasClosed;
        private unsafe Native.ICadDocument* m_document;
        private IInputPointManagerCachingFactory m_inputPointManagerCachingFactory;
        private ICadDatabaseCachingFactory m_cadDatabaseCachingFactory;
        private ISelectionSetManager m_selectionSetManager;

        internal unsafe CadDocument(
            Native.ICadDocument* document,
            IInputPointManagerCachingFactory inputPointManagerCachingFactory,
            ICadDatabaseCachingFactory cadDatabaseCachingFactory,
            ISelectionSetManagerFactory selectionSetManagerFactory)
        {
            m_wasClosed = false;
            m_document = document;
            m_inputPointManagerCachingFactory = inputPointManagerCachingFactory;
            m_cadDatabaseCachingFactory = cadDatabaseCachingFactory;

            bool isSuccess = false;
            try
            {
                Guard.ThrowIf.Argument.IsNullPointer(document, nameof(document));
                Guard.ThrowIf.Argument.IsNull(inputPointManagerCachingFactory, nameof(inputPointManagerCachingFactory));
                Guard.ThrowIf.Argument.IsNull(cadDatabaseCachingFactory, nameof(cadDatabaseCachingFactory));
                Guard.ThrowIf.Argument.IsNull(selectionSetManagerFactory, nameof(selectionSetManagerFactory));

                // Requested only after every guard has passed, so the factory never receives a
                // null document pointer.
                m_selectionSetManager = selectionSetManagerFactory.Get(m_document);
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

        public ISelectionSetManager SelectionSetManager
        {
            get
            {
                ThrowIfDisposed();
                ThrowIfClosed();

                return m_selectionSetManager;
            }
        }

        public void WasClosed()
        {
            m_wasClosed = true;
        }

        internal unsafe void MakeCurrent(bool activate)
        {
            // Any status other than Ok or Again from the native call becomes a managed exception
            // through Throw.IfFail.
            Throw.IfFail(global::Module1.ICadDocument_MakeCurrent(NativeInstance(), activate));
        }

        internal unsafe Native.ICadDocument* NativeInstance()
        {
            ThrowIfDisposed();
            ThrowIfClosed();

            return m_document;
        }

        protected override sealed void FreeUnmanagedResources()
        {
            // The pattern match skips a null manager, which is the case when construction failed
            // before it was assigned.
            if (m_selectionSetManager is IDisposable disposableManager)
            {
                disposableManager.Dispose();
            }
        }

        private void ThrowIfClosed()
        {
            if (m_wasClosed)
            {
                throw new DocumentWasClosedException();
            }
        }
    }
}
