/*
 * Creates a managed entity of type T through the primitives factory and returns it as a native
 * entity pointer, so native code can obtain instances of a custom entity type.
 */
namespace Prisarix.CadInterop.Objects.CustomObjects;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe class CadDbEntityRegisterHelper<T> where T : CadDbEntityBase
{
    private ICadPrimitivesFactoryInternal m_cadPrimitivesFactoryInternal;

    public CadDbEntityRegisterHelper(ICadPrimitivesFactoryInternal cadPrimitivesFactoryInternal)
    {
        m_cadPrimitivesFactoryInternal = cadPrimitivesFactoryInternal;
    }

    public IGateCadDbEntity* CreateCadDbEntity()
    {
        // ToCadDbObject gives the object-level pointer, which is cast to the entity interface on
        // the basis that T derives from CadDbEntityBase.
        return (IGateCadDbEntity*)m_cadPrimitivesFactoryInternal.CreateEntity<T>().ToCadDbObject();
    }
}
