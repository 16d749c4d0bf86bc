/*
 * Gives the native inheritor register one unmanaged factory callback per managed object or entity
 * type, so native code can ask for new instances of that type by descriptor name. RegisterObject
 * and RegisterEntity each bind a register helper's create method to a cdecl delegate. They pass
 * its function pointer and the descriptor name to the native register, record the
 * type-to-descriptor pair in the descriptor keeper, and keep the delegate in a list. On disposal,
 * the stored delegates are used to unregister each callback that was registered.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Prisarix.CadInterop.Objects.CustomObjects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    internal sealed class CadDbObjectInheritorRegisterInternal: Disposable, ICadDbObjectInheritorRegister
    {
        /// <summary>
        /// These lists keep every registered delegate reachable for the life of this instance. The
        /// native side holds only a function pointer, and that pointer stays valid only while its
        /// delegate has not been collected.
        /// </summary>
        private List<CreateCadDbObjectDelegate> m_createCadDbObjectDelegates = new List<CreateCadDbObjectDelegate>();
        private List<CreateCadDbEntityDelegate> m_createCadDbEntityDelegates = new List<CreateCadDbEntityDelegate>();
        private unsafe Native.ICadDbObjectInheritorRegister* m_inheritorRegister;
        private ICadPrimitivesFactoryInternal m_cadPrimitivesFactoryInternal;
        private CadObjectDescriptorKeeper m_cadObjectDescriptorKeeper;

        /// <summary>
        /// A pointer made from this delegate type is called with the cdecl convention; the callback
        /// returns a native object pointer created on the managed side.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate IGateCadDbObject* CreateCadDbObjectDelegate();

        /// <summary>
        /// Same contract as the object callback, but it returns a native entity pointer and is used
        /// for CadDbEntityBase types.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate IGateCadDbEntity* CreateCadDbEntityDelegate();

        internal unsafe CadDbObjectInheritorRegisterInternal(Native.ICadDbObjectInheritorRegister* inheritorRegister,
        ICadPrimitivesFactoryInternal cadPrimitivesFactoryInternal,
        CadObjectDescriptorKeeper cadObjectDescriptorKeeper)
        {
            m_inheritorRegister = inheritorRegister;
            m_cadPrimitivesFactoryInternal = cadPrimitivesFactoryInternal;
            m_cadObjectDescriptorKeeper = cadObjectDescriptorKeeper;

            // Fields are set before the guards, so if a guard throws, Dispose(true) in the finally
            // block runs against the partly built instance and the exception then reaches the
            // caller.
            bool constructed = false;
            try
            {
                Guard.ThrowIf.Argument.IsNullPointer(inheritorRegister, nameof(inheritorRegister));
                Guard.ThrowIf.Argument.IsNull(cadPrimitivesFactoryInternal, nameof(cadPrimitivesFactoryInternal));
                Guard.ThrowIf.Argument.IsNull(cadObjectDescriptorKeeper, nameof(cadObjectDescriptorKeeper));
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Dispose(true);
                }
            }
        }

        public unsafe void RegisterObject<T>(CadObjectDescriptor descriptor) where T : CadDbObjectBase
        {
            base.ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(descriptor, nameof(descriptor));
            // The helper is given the primitives factory, and its CreateCadDbObject method becomes
            // the callback that native code invokes.
            CreateCadDbObjectDelegate createCadDbObject = new CadDbObjectRegisterHelper<T>(m_cadPrimitivesFactoryInternal).CreateCadDbObject;
            // Native registration comes first. If Throw.IfFail throws, the keeper gets no entry
            // and the delegate is not stored.
            Throw.IfFail(global::Module1.ICadDbObjectInheritorRegister_Register(m_inheritorRegister, descriptor.Name, Marshal.GetFunctionPointerForDelegate(createCadDbObject)));
            m_cadObjectDescriptorKeeper.Keep(typeof(T), descriptor);
            // Storing the delegate is what keeps the function pointer just handed to native code
            // alive.
            m_createCadDbObjectDelegates.Add(createCadDbObject);
        }

        public unsafe void RegisterEntity<T>(CadObjectDescriptor descriptor) where T : CadDbEntityBase
        {
            base.ThrowIfDisposed();
            Guard.ThrowIf.Argument.IsNull(descriptor, nameof(descriptor));
            CreateCadDbEntityDelegate createCadDbEntity = new CadDbEntityRegisterHelper<T>(m_cadPrimitivesFactoryInternal).CreateCadDbEntity;
            Throw.IfFail(global::Module1.ICadDbObjectInheritorRegister_Register(m_inheritorRegister, descriptor.Name, Marshal.GetFunctionPointerForDelegate(createCadDbEntity)));
            m_cadObjectDescriptorKeeper.Keep(typeof(T), descriptor);
            m_createCadDbEntityDelegates.Add(createCadDbEntity);
        }

        protected sealed override unsafe void FreeUnmanagedResources()
        {
            foreach (CreateCadDbObjectDelegate createCadDbObject in m_createCadDbObjectDelegates)
            {
                // Each callback is unregistered by the pointer of the same delegate instance that
                // was registered. The native result of Unregister is not checked.
                global::Module1.ICadDbObjectInheritorRegister_Unregister(m_inheritorRegister, Marshal.GetFunctionPointerForDelegate(createCadDbObject));
            }
            foreach (CreateCadDbEntityDelegate createCadDbEntity in m_createCadDbEntityDelegates)
            {
                global::Module1.ICadDbObjectInheritorRegister_Unregister(m_inheritorRegister, Marshal.GetFunctionPointerForDelegate(createCadDbEntity));
            }
        }
    }
}
