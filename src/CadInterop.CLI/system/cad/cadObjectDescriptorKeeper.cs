using System;
using System.Collections.Generic;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    /// <summary>Keeps the CAD object descriptor that each plug-in class was registered with.</summary>
    internal sealed class CadObjectDescriptorKeeper : Disposable
    {
        private Dictionary<Type, CadObjectDescriptor> m_descriptors = new Dictionary<Type, CadObjectDescriptor>();

        internal void Keep(Type type, CadObjectDescriptor descriptor)
        {
            base.ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(type, nameof(type));
            Guard.ThrowIf.Argument.IsNull(descriptor, nameof(descriptor));
            m_descriptors[type] = descriptor;
        }

        /// <exception cref="KeyNotFoundException">The class was not registered.</exception>
        internal CadObjectDescriptor Get(Type type)
        {
            base.ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(type, nameof(type));
            return m_descriptors[type];
        }

        protected sealed override void FreeManagedResources()
        {
            m_descriptors.Clear();
        }
    }
}
