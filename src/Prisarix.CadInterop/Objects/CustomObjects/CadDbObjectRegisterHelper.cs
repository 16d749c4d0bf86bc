/*
 * Creates a managed object of type T through the primitives factory and returns its native object
 * pointer; it is the object-level counterpart of the entity register helper.
 */
namespace Prisarix.CadInterop.Objects.CustomObjects;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe class CadDbObjectRegisterHelper<T> where T : CadDbObjectBase
{
    private ICadPrimitivesFactoryInternal m_cadPrimitivesFactoryInternal;

    public CadDbObjectRegisterHelper(ICadPrimitivesFactoryInternal cadPrimitivesFactoryInternal)
    {
        m_cadPrimitivesFactoryInternal = cadPrimitivesFactoryInternal;
    }

    public IGateCadDbObject* CreateCadDbObject()
    {
        // No cast is needed because this pointer is already the object-level interface that the
        // method returns.
        return m_cadPrimitivesFactoryInternal.CreateObject<T>().ToCadDbObject();
    }
}
