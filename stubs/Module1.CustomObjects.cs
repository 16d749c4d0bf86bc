// Stand-in CAD, native API: custom classes that plug-ins register, and their objects.
using System.Linq;
using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects.CustomObjects;
using StandInCad;

internal static unsafe partial class Module1
{
    internal static ErrorStatus ICadDbObjectInheritorRegister_Register(Native.ICadDbObjectInheritorRegister* self, string className, nint create)
    {
        return Get<Cad>(self).CustomClasses.TryAdd(className, create) ? ErrorStatus.Ok : ErrorStatus.DuplicatedKey;
    }

    internal static void ICadDbObjectInheritorRegister_Unregister(Native.ICadDbObjectInheritorRegister* self, nint create)
    {
        Cad cad = Get<Cad>(self);
        foreach (string className in cad.CustomClasses.Where(c => c.Value == create).Select(c => c.Key).ToList())
        {
            cad.CustomClasses.Remove(className);
        }
    }

    /// <summary>Creates a new object of a registered custom class, implemented by the bridge's native object.</summary>
    internal static ErrorStatus ICadPrimitivesFactory_CreateCustomObject(Native.ICadPrimitivesFactory* self, string className, CliCadDbObject* implementation, IGateCadDbObject** created)
    {
        if (!Get<Cad>(self).CustomClasses.ContainsKey(className))
        {
            return ErrorStatus.InvalidInput;
        }
        var dbObject = new DbObject(0, className, null) { Implementation = (nint)implementation };
        *created = dbObject.Native<IGateCadDbObject>();
        return ErrorStatus.Ok;
    }

    internal static CliCadDbObject* ConstructCliCadDbObject(CliCadDbObject* self, CadDbObjectBase managedObject)
    {
        return Attach(self, managedObject);
    }

    internal static CadDbObjectBase CliCadDbObject_ManagedObject(CliCadDbObject* self)
    {
        return Get<CadDbObjectBase>(self);
    }
}
