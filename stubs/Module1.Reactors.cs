// Stand-in CAD, native API: the bridge's native reactors over their managed parts, and the
// CAD's places to register them (editor, doc manager, quit, view, selection set, input points,
// object reactors, on-idle and mouse clicks).
using System.Runtime.InteropServices;
using Prisarix.CadInterop;
using Prisarix.CadInterop.Reactors.ApplicationReactors;
using Prisarix.CadInterop.Reactors.DatabaseReactors;
using Prisarix.CadInterop.Reactors.InputContextReactors;
using Prisarix.CadInterop.Reactors.InputPointFiltering;
using Prisarix.CadInterop.Reactors.InputPointMonitoring;
using Prisarix.CadInterop.Reactors.ObjectReactors;
using Prisarix.CadInterop.Reactors.SelectionSetReactor;
using Prisarix.CadInterop.Reactors.ViewReactor;
using StandInCad;

internal static unsafe partial class Module1
{
    internal static EditorReactor* ConstructEditorReactor(EditorReactor* self, EditorReactorInternal managedReactor)
    {
        return Attach(self, new BridgeObject(0, managedReactor));
    }

    internal static DocManagerReactor* ConstructDocManagerReactor(DocManagerReactor* self, DocManagerReactorInternal managedReactor)
    {
        return Attach(self, new BridgeObject(0, managedReactor));
    }

    internal static QuitReactor* ConstructQuitReactor(QuitReactor* self, QuitReactorInternal managedReactor)
    {
        return Attach(self, new BridgeObject(0, managedReactor));
    }

    internal static ViewReactor* ConstructViewReactor(ViewReactor* self, ViewReactorInternal managedReactor)
    {
        return Attach(self, new BridgeObject(0, managedReactor));
    }

    internal static SelectionSetReactor* ConstructSelectionSetReactor(SelectionSetReactor* self, SelectionSetReactorInternal managedReactor, ICadDatabaseCachingFactory cadDatabaseCachingFactory)
    {
        return Attach(self, new BridgeObject(0, managedReactor, cadDatabaseCachingFactory));
    }

    internal static InputContextReactor* ConstructInputContextReactor(InputContextReactor* self, InputContextReactorInternal managedReactor, ICadDocumentCachingFactory cadDocumentCachingFactory)
    {
        return Attach(self, new BridgeObject(0, managedReactor, cadDocumentCachingFactory));
    }

    internal static InputPointMonitor* ConstructInputPointMonitor(InputPointMonitor* self, InputPointMonitorInternal managedMonitor, ICadDocumentCachingFactory cadDocumentCachingFactory)
    {
        return Attach(self, new BridgeObject(0, managedMonitor, cadDocumentCachingFactory));
    }

    internal static CLIInputPointFilter* ConstructCLIInputPointFilter(CLIInputPointFilter* self, InputPointFilterInternal managedFilter, ICadDocumentCachingFactory cadDocumentCachingFactory)
    {
        return Attach(self, new BridgeObject(0, managedFilter, cadDocumentCachingFactory));
    }

    internal static DbObjectReactor* ConstructDbObjectReactor(DbObjectReactor* self, DbObjectReactorInternal managedReactor, IObjectMapping objectMapping)
    {
        return Attach(self, new BridgeObject(0, managedReactor, objectMapping));
    }

    internal static DbObjectReactorInternal DbObjectReactor_ManagedReactor(DbObjectReactor* self)
    {
        return (DbObjectReactorInternal)Get<BridgeObject>(self).Parts[0];
    }

    internal static ErrorStatus IEditorReactor_AddReactor(Native.IEditorReactor* self, CLI.IEditorReactor* reactor, bool add)
    {
        return AddReactor(reactor, "EditorReactor", add);
    }

    internal static ErrorStatus IDocManagerReactor_AddReactor(Native.IDocManagerReactor* self, CLI.IDocManagerReactor* reactor, bool add)
    {
        return AddReactor(reactor, "DocManagerReactor", add);
    }

    internal static ErrorStatus IQuitReactor_AddReactor(Native.IQuitReactor* self, CLI.IQuitReactor* reactor, bool add)
    {
        return AddReactor(reactor, "QuitReactor", add);
    }

    internal static ErrorStatus IViewReactorManager_AddReactor(Native.IViewReactorManager* self, CLI.IViewReactor* reactor, bool add)
    {
        return AddReactor(reactor, "ViewReactor", add);
    }

    internal static ErrorStatus ISelectionSetManager_AddReactor(Native.ISelectionSetManager* self, SelectionSetReactor* reactor, bool add)
    {
        return AddReactor(reactor, "SelectionSetReactor", add);
    }

    internal static ErrorStatus IInputPointManager_AddReactor(Native.IInputPointManager* self, void* reactor, bool add)
    {
        return AddReactor(reactor, "InputPointReactor", add);
    }

    internal static Native.IInputPointManager* IInputManager_InputPointManager(Native.IInputManager* self)
    {
        return Get<Cad>(self).InputPointManager.Native<Native.IInputPointManager>();
    }

    internal static Native.ISelectionSetManager* ICadDocument_SelectionSetManager(Native.ICadDocument* self)
    {
        return Get<Document>(self).SelectionSetManager.Native<Native.ISelectionSetManager>();
    }

    internal static ErrorStatus IDbObjectReactorListenerRegister_AddReactor(Native.IDbObjectReactorListenerRegister* self,
        IGateCadDbObject* dbObject, CLI.IDbObjectReactor* reactor, nint deleteCallback)
    {
        Cad cad = Get<Cad>(self);
        DbObject target = Get<DbObject>(dbObject);
        if (target.Erased)
        {
            return ErrorStatus.WasErased;
        }
        cad.ObjectReactors.Add((target, (nint)reactor, deleteCallback));
        cad.Register(reactor, "DbObjectReactor");
        return ErrorStatus.Ok;
    }

    internal static Native.IOnIdleReactor* NewOnIdleReactor(nint managedReactor)
    {
        return (Native.IOnIdleReactor*)NewReactor(managedReactor, "OnIdleReactor");
    }

    internal static void IOnIdleReactor_Delete(Native.IOnIdleReactor* self)
    {
        DeleteReactor(self);
    }

    internal static IGateMouseClickReactor* NewMouseClickReactor(nint managedReactor)
    {
        return (IGateMouseClickReactor*)NewReactor(managedReactor, "MouseClickReactor");
    }

    internal static void IGateMouseClickReactor_Delete(IGateMouseClickReactor* self)
    {
        DeleteReactor(self);
    }

    private static ErrorStatus AddReactor(void* reactor, string kind, bool add)
    {
        if (add)
        {
            Cad.Current.Register(reactor, kind);
        }
        else if (!Cad.Current.Registrations.Remove((nint)reactor))
        {
            return ErrorStatus.KeyNotFound;
        }
        return ErrorStatus.Ok;
    }

    /// <summary>A native reactor of the bridge over the managed reactor that the handle holds, registered with the CAD.</summary>
    private static void* NewReactor(nint managedReactor, string kind)
    {
        void* reactor = @new(8);
        Attach(reactor, new BridgeObject(0, GCHandle.FromIntPtr(managedReactor).Target));
        Cad.Current.Register(reactor, kind);
        return reactor;
    }

    private static void DeleteReactor(void* reactor)
    {
        Cad.Current.Unregister(reactor);
        delete(reactor, 8);
    }
}
