/*
 * Maps managed types to their CAD object descriptors. Keep replaces any earlier descriptor for the
 * same type, and Get throws KeyNotFoundException for a type that was never kept. Both reject null
 * and use after disposal.
 */
using System;
using System.Collections.Generic;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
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

        internal CadObjectDescriptor Get(Type type)
        {
            base.ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(type, nameof(type));
            return m_descriptors[type];
        }
    }
}
