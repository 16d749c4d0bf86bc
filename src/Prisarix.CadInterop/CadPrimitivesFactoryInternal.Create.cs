/*
 * Creates custom CAD objects. A managed instance of the requested type is paired with a native
 * implementation that points back to it, and the native factory builds the CAD object around that
 * implementation under the type's descriptor name. GetCustomObject goes the other way, from
 * implementation to managed object.
 */
using System;

using Prisarix.CadInterop.Objects.CustomObjects;

namespace Prisarix.CadInterop
{
    internal sealed partial class CadPrimitivesFactoryInternal
    {
        public T CreateObject<T>() where T : CadDbObjectBase
        {
            base.ThrowIfDisposed();
            return (T)CreateObjectInternal(typeof(T));
        }

        private CadDbEntityBase CreateEntityInternal(Type type)
        {
            return (CadDbEntityBase)CreateObjectInternal(type);
        }

        private unsafe CadDbObjectBase CreateObjectInternal(Type type)
        {
            CadObjectDescriptor descriptor = m_cadObjectDescriptorKeeper.Get(type);
            // Passing true allows a non-public parameterless constructor.
            CadDbObjectBase managedObject = (CadDbObjectBase)Activator.CreateInstance(type, true);

            // If creation fails, this 24-byte native block is deleted below before Throw.IfFail
            // raises the error, and the managed instance is dropped.
            CliCadDbObject* implementation = global::Module1.ConstructCliCadDbObject((CliCadDbObject*)global::Module1.@new(24), managedObject);
            IGateCadDbObject* nativeObject = null;
            ErrorStatus status = global::Module1.ICadPrimitivesFactory_CreateCustomObject(m_cadPrimitivesFactory, descriptor.Name, implementation, &nativeObject);
            if (status != ErrorStatus.Ok)
            {
                global::Module1.delete(implementation, 24);
                Throw.IfFail(status);
            }

            managedObject.Attach(nativeObject);
            return managedObject;
        }

        internal unsafe CadDbObjectBase GetCustomObject(CliCadDbObject* implementation)
        {
            base.ThrowIfDisposed();
            return global::Module1.CliCadDbObject_ManagedObject(implementation);
        }
    }
}
