// Stand-in for the maker's Prisarix.Scaffolding library, written from its callers
// in this repository: the Disposable base class with the members they use.
using System;

namespace Prisarix.Scaffolding
{
    public abstract class Disposable : IDisposable
    {
        private bool m_disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            if (m_disposed)
            {
                return;
            }
            m_disposed = true;
            if (disposing)
            {
                FreeManagedResources();
            }
            FreeUnmanagedResources();
        }

        protected void ThrowIfDisposed()
        {
            if (m_disposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        protected virtual void FreeManagedResources()
        {
        }

        protected virtual void FreeUnmanagedResources()
        {
        }
    }
}

namespace Prisarix.Scaffolding.PInvoke
{
}
