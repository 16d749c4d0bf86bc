// Stand-in CAD, native API: the environment the CAD hands the bridge, and the bridge's native
// lifetime and database reactors.
using System.Runtime.InteropServices;
using Prisarix.CadInterop;
using Prisarix.CadInterop.Reactors.DatabaseReactors;
using StandInCad;

internal static unsafe partial class Module1
{
    /// <summary>Services that only the CAD application has; a database-only session has none of them.</summary>
    private static readonly string[] s_applicationServices =
    {
        "IInputManager", "ICadCommandManager", "IEditorUIContextMenuAttacher", "IEditorUIContextMenuFactory",
        "ICadWindowManager", "IJigFactory", "ICadPaletteSetFactory", "ICustomOsnapManager", "ICustomOsnapActivator",
        "IViewReactorManager"
    };

    internal static ErrorStatus CLI_CadEnvironmentReactor_Connect(CLI_CadEnvironmentReactor* reactor, Native.ICadEnvironment** environment)
    {
        Cad cad = Cad.Current;
        var information = (Native.ApplicationInformation*)@new((ulong)sizeof(Native.ApplicationInformation));
        cad.VersionAccepted = reactor->CheckVersion((nint)information, sizeof(Native.ApplicationInformation)) != 0;
        delete(information, (ulong)sizeof(Native.ApplicationInformation));
        if (!cad.VersionAccepted)
        {
            return ErrorStatus.NotApplicable;
        }
        cad.Connected = true;
        *environment = cad.Native<Native.ICadEnvironment>();
        return ErrorStatus.Ok;
    }

    internal static void* ICadEnvironment_Service(Native.ICadEnvironment* self, string name)
    {
        Cad cad = Get<Cad>(self);
        bool available = cad.ApplicationRunning || System.Array.IndexOf(s_applicationServices, name) < 0;
        return available ? self : null;
    }

    internal static void ICadEnvironment_Release(Native.ICadEnvironment* self)
    {
        Get<Cad>(self).Connected = false;
    }

    internal static CadDatabaseLifetimeReactor* ConstructCliCadDatabaseLifetimeReactor(CadDatabaseLifetimeReactor* self, nint databaseDestroyed)
    {
        return Construct(self, "DatabaseLifetime", new BridgeObject(databaseDestroyed));
    }

    internal static void CliCadDatabaseLifetimeReactor_Dispose(CadDatabaseLifetimeReactor* self)
    {
        Cad.Current.Unregister(self);
    }

    internal static DbObjectLifetimeReactor* ConstructCliDbObjectLifetimeReactor(DbObjectLifetimeReactor* self, nint documentDestroyed)
    {
        return Construct(self, "DocumentLifetime", new BridgeObject(documentDestroyed));
    }

    internal static void CliDbObjectLifetimeReactor_Dispose(DbObjectLifetimeReactor* self)
    {
        Cad.Current.Unregister(self);
    }

    internal static DatabaseReactor* ConstructDatabaseReactor(DatabaseReactor* self, DatabaseReactorInternal databaseReactorInternal,
        ICadDatabaseCachingFactory cadDatabaseCachingFactory, IObjectMapping objectMapping)
    {
        return Attach(self, new BridgeObject(0, databaseReactorInternal, cadDatabaseCachingFactory, objectMapping));
    }

    internal static void DestructDatabaseReactor(DatabaseReactor* self)
    {
        Cad.Current.Unregister(self);
    }

    internal static long IGateCadDatabase_Id(IGateCadDatabase* self)
    {
        return Get<Database>(self).Id;
    }

    internal static ErrorStatus IGateCadDatabase_AddReactor(IGateCadDatabase* self, CLI.IDatabaseReactor* reactor)
    {
        if (Get<Database>(self).Destroyed)
        {
            return ErrorStatus.NoDatabase;
        }
        Cad.Current.Register(reactor, "DatabaseReactor");
        return ErrorStatus.Ok;
    }

    /// <summary>Constructs a native class of the bridge in its block and registers it with the CAD.</summary>
    private static T* Construct<T>(T* self, string kind, BridgeObject bridgeObject) where T : unmanaged
    {
        Cad.Current.Register(self, kind);
        return Attach(self, bridgeObject);
    }
}
