/*
 * Maps native database objects to managed ICadDbObject instances for native callers. The
 * primitives factory is supplied after construction through SetCadPrimitivesFactory.
 */
using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.MechanicalCore;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;
using Prisarix.CadInterop.Exceptions;
using System.Runtime.InteropServices;

internal unsafe sealed partial class ObjectMapping : Disposable, IObjectMapping
{
    private CadPrimitivesFactoryInternal m_cadPrimitivesFactoryInternal;

	/// <summary>
	/// U1 marshals the result as a single byte. The result is true exactly when MapInternal
	/// returned a non-null object, and mappedObject is overwritten in both cases.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool TryMap(IGateCadDbObject *obj, ref ICadDbObject mappedObject)
    {
        ThrowIfDisposed();
        mappedObject = MapInternal(obj);
        return mappedObject != null;
    }

    internal void SetCadPrimitivesFactory(CadPrimitivesFactoryInternal cadPrimitivesFactoryInternal)
    {
        Guard.ThrowIf.Argument.IsNull(cadPrimitivesFactoryInternal, "cadPrimitivesFactoryInternal");
        m_cadPrimitivesFactoryInternal = cadPrimitivesFactoryInternal;
    }

}
