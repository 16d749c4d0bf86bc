/*
 * Builds and owns the managed side of the CAD interop layer. It first creates a native environment
 * provider from a version-checking reactor. Every other service, factory, reactor and registrator
 * is then built either from a native service that provider hands out through Service<T>() or from
 * objects created earlier. A few pairs depend on each other, so both objects are built first and
 * linked afterwards through setters. Services that need a running CAD application are created in a
 * guarded block and may stay null. Dispose releases the managed objects and frees two native
 * reactors by hand, mostly in reverse order of creation.
 */
namespace Prisarix.CadInterop;

using Native;

using Prisarix.CadInterop.CadPalettes;
using Prisarix.CadInterop.Context;
using Prisarix.CadInterop.EditorContextMenu;
using Prisarix.CadInterop.Exceptions;
using Prisarix.CadInterop.Objects.Primitives.Entries.Db3DPolylineEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableRecordEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbDictionaryEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbPolyFaceMeshEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbPolygonMeshEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbSymbolTableEntries;
using Prisarix.CadInterop.Reactors.ApplicationReactors;
using Prisarix.CadInterop.Reactors.ViewReactor;
using Prisarix.CadInterop.Services;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security.Authentication.ExtendedProtection;

#nullable enable

/// <summary>
/// Marked unsafe because it stores raw pointers to native lifetime reactors and passes a function
/// pointer and a stack address into native code.
/// </summary>
internal sealed unsafe class CadEnvironmentProviderHolder : IDisposable
{
    public CadEnvironmentProviderHolder()
    {
        // Takes the unmanaged entry point of a new version checker and reads it as a stdcall
        // function of (nint, int) returning byte; the reactor receives only this pointer, so this
        // signature must match what the checker exposes.
        var versionCheckerFunc = (delegate* unmanaged [Stdcall]<nint, int, byte>)(new CadEnvironmentVersionChecker()).UnmanagedFunctionPointer;
        var environmentReactor = new CLI_CadEnvironmentReactor(versionCheckerFunc);
        // Every later Service<T>() call goes through this provider, so it has to exist before any
        // other field that needs a native service.
        m_environmentProvider = new CadEnvironmentInternalProvider(&environmentReactor);
        // The MText creator and the primitives factory created further down each ask the provider
        // for ICadPrimitivesFactory.
        m_mTextCreator = new MTextCreatorInternal(m_environmentProvider.Service<Native.ICadPrimitivesFactory>(), m_environmentProvider.Service<Native.IDbMTextCookieFactory>());
        m_cadObjectDescriptorKeeper = new CadObjectDescriptorKeeper();
        m_deserializationReactorManager = new DbObjectDeserializationReactorManagerInternal();
        // m_logger is assigned by its field initializer, which runs before this constructor body,
        // so it is already non-null when passed here.
        m_inputPointManagerFactory = new InputPointManagerFactory(m_environmentProvider, m_logger);
        m_inputPointManagerCachingFactory = new InputPointManagerCachingFactory(m_inputPointManagerFactory);
        m_cadDatabaseFactory = new CadDatabaseFactory(m_environmentProvider, m_logger);
        // The document factory, the selection-set factory and later consumers are given this
        // caching instance rather than the plain database factory, so they all go through the same
        // object.
        m_cadDatabaseCachingFactory = new CadDatabaseCachingFactory(m_cadDatabaseFactory);
        m_selectionSetManagerFactory = new SelectionSetManagerFactory(m_environmentProvider, m_logger, m_cadDatabaseCachingFactory);
        // Takes the caching input-point and database factories, so document creation reuses
        // whatever those caches hold.
        m_cadDocumentFactory = new CadDocumentFactory(m_inputPointManagerCachingFactory, m_cadDatabaseCachingFactory, m_selectionSetManagerFactory);
        m_cadDocumentCachingFactory = new CadDocumentCachingFactory(m_cadDocumentFactory);
        m_editorReactorInternal = new EditorReactorInternal();
        // Joins the native IEditorReactor service to the managed editor reactor instance created
        // just above.
        m_editorReactorRegistrator = new EditorReactorRegistratorInternal(m_environmentProvider.Service<Native.IEditorReactor>(), m_editorReactorInternal);
        m_dispatcherCadContextExecutor = new DispatcherCadContextExecutor();
        m_onIdleCadContextExecutor = new OnIdleCadContextExecutor();
        m_onIdleReactorInternal = new OnIdleReactorInternal();
        m_onIdleReactorRegistrator = new OnIdleReactorRegistratorInternal(m_onIdleReactorInternal);
        m_docManagerReactorControllerFactory = new DocManagerReactorControllerFactory(m_environmentProvider.Service<Native.IDocManagerReactor>());
        m_docManagerReactorInternal = new DocManagerReactorInternal();
        // The controller factory and this registrator both receive the same IDocManagerReactor
        // service from the provider.
        m_docManagerReactorRegistrator = new DocManagerReactorRegistratorInternal(m_environmentProvider.Service<Native.IDocManagerReactor>(), m_docManagerReactorInternal);
       
        m_giGlyphFactory = new GiGlyphFactory(m_environmentProvider.Service<Native.IGiGlyphFactory>(), m_environmentProvider, m_logger);
        m_customOsnapInfoFactory = new CustomOsnapInfoFactory(m_environmentProvider.Service<Native.ICustomOsnapInfoFactory>(), m_environmentProvider, m_logger);
        m_customOsnapModeFactory = new CustomOsnapModeFactory(m_environmentProvider.Service<Native.ICustomOsnapModeFactory>());
        m_dbDictionaryEntryFactoryProvider = new DbDictionaryEntryFactoryProvider();
        m_blockTableRecordEntryFactoryProvider = new DbBlockTableRecordEntryFactoryProvider();
        m_symbolTableEntryFactoryProvider = new DbSymbolTableEntryFactoryProvider();
        m_blockTableEntryFactoryProvider = new DbBlockTableEntryFactoryProvider();
        m_db3DPolylineEntryFactoryProvider = new Db3DPolylineEntryFactoryProvider();
        m_dbPolyFaceMeshEntryFactoryProvider = new DbPolyFaceMeshEntryFactoryProvider();
        m_polygonMeshEntryFactoryProvider = new DbPolygonMeshEntryFactoryProvider();
        // The object factory inside ObjectMapping receives the same seven entry factory provider
        // instances that the primitives factory receives later, so both resolve entries through
        // identical providers.
        m_objectMapping = new ObjectMapping(new CadObjectFactory(m_cadDatabaseCachingFactory, m_blockTableRecordEntryFactoryProvider, m_dbDictionaryEntryFactoryProvider, m_symbolTableEntryFactoryProvider, m_blockTableEntryFactoryProvider, m_db3DPolylineEntryFactoryProvider, m_dbPolyFaceMeshEntryFactoryProvider, m_polygonMeshEntryFactoryProvider));
        m_openCadObjectService = new OpenCadObjectServiceInternal(m_environmentProvider.Service<Native.IOpenCadObjectService>(), m_objectMapping);
        m_docManager = new CliDocManager(m_environmentProvider.Service<IGateDocManager>(), m_cadDocumentCachingFactory, m_cadDatabaseCachingFactory);
        m_mc3DPartsManipulator = new Mc3DPartsManipulatorInternal(m_environmentProvider.Service<Native.IMc3DPartsManipulator>());
        m_cadDatabaseProvider = new CadDatabaseProviderInternal(m_environmentProvider, m_cadObjectDescriptorKeeper);
        m_cliMcFlattenService = new CliMcFlattenService(m_environmentProvider.Service<Native.IMcFlattenService>());
        // This factory needs the open-object service and therefore ObjectMapping, while
        // ObjectMapping needs this factory in return; that cycle is why ObjectMapping gets it
        // through a setter below.
        m_cadPrimitivesFactoryInternal = new CadPrimitivesFactoryInternal(m_environmentProvider.Service<Native.ICadPrimitivesFactory>(), m_cadObjectDescriptorKeeper, m_blockTableRecordEntryFactoryProvider, m_dbDictionaryEntryFactoryProvider, m_cadDatabaseCachingFactory, m_deserializationReactorManager, m_symbolTableEntryFactoryProvider, m_blockTableEntryFactoryProvider, m_db3DPolylineEntryFactoryProvider, m_dbPolyFaceMeshEntryFactoryProvider, m_polygonMeshEntryFactoryProvider, m_mTextCreator, m_openCadObjectService, m_docManager, m_mc3DPartsManipulator, m_cadDatabaseProvider, m_cliMcFlattenService);
        m_databaseReactorFactory = new DatabaseReactorFactory(m_cadDatabaseCachingFactory, m_objectMapping);
        m_cadDbObjectInheritorRegister = new CadDbObjectInheritorRegisterInternal(m_environmentProvider.Service<Native.ICadDbObjectInheritorRegister>(), m_cadPrimitivesFactoryInternal, m_cadObjectDescriptorKeeper);
        // These three setters close construction cycles. The database factory needs a reactor
        // factory that wraps the database caching factory built on it. The input-point factory
        // needs the document caching factory that sits on top of it. ObjectMapping needs the
        // primitives factory that depends on it. Until these calls run, those links are absent.
        m_cadDatabaseFactory.SetDatabaseReactorFactory(m_databaseReactorFactory);
        m_inputPointManagerFactory.SetCadDocumentCachingFactory(m_cadDocumentCachingFactory);
        m_objectMapping.SetCadPrimitivesFactory(m_cadPrimitivesFactoryInternal);

        // Services here need a running CAD application. If CadApplicationNotRunningException is
        // thrown, construction continues: the field being assigned at that moment and every later
        // one in the block stay null despite their non-nullable declarations. The null-conditional
        // calls in Dispose tolerate this; any other exception still propagates.
        try
        {
            m_contextMenuFactory = new();
            m_inputManager = new(m_environmentProvider.Service<Native.IInputManager>());
            m_commandExecutor = new();
            m_cadCommandManager = new(m_environmentProvider.Service<Native.ICadCommandManager>(), m_docManager, m_commandExecutor);
            m_editorUIContextMenuManager = new(m_environmentProvider.Service<Native.IEditorUIContextMenuAttacher>(), m_environmentProvider.Service<Native.IEditorUIContextMenuFactory>(), m_environmentProvider, m_logger);
            m_cadWindowManager = new(m_environmentProvider.Service<Native.ICadWindowManager>());
            m_jigFactory = new(m_environmentProvider.Service<Native.IJigFactory>(), m_cadPrimitivesFactoryInternal);
            m_cadPaletteSetFactory = new(m_environmentProvider.Service<Native.ICadPaletteSetFactory>());
            m_cadPaletteManager = new(m_environmentProvider);
            m_customOsnapManager = new(m_environmentProvider.Service<Native.ICustomOsnapManager>(), m_giGlyphFactory, m_customOsnapInfoFactory, m_customOsnapModeFactory);
            m_customOsnapActivator = new(m_environmentProvider.Service<Native.ICustomOsnapActivator>());
            m_viewReactorInternal = new();
            m_viewReactorManager = new(m_environmentProvider.Service<Native.IViewReactorManager>(), m_viewReactorInternal);
            m_currentDocumentSwitcher = new(m_docManager);
        }
        catch (CadApplicationNotRunningException)
        {
        }

        // These native reactors come back as raw pointers that the garbage collector does not
        // track, so Dispose frees them explicitly.
        m_dbObjectLifetimeReactor = CliUtilities.Instance.CreateDbObjectLifetimeReactor(m_cadDocumentCachingFactory);
        m_cadDatabaseLifetimeReactor = CliUtilities.Instance.CreateCadDatabaseLifetimeReactor(m_cadDatabaseCachingFactory);

        m_managedDbObjectReactorFactory = new(m_environmentProvider, m_logger);
        // The CLI reactor factory builds on the managed reactor factory and on ObjectMapping, and
        // the register joins it to the native listener register service.
        m_cliDbObjectReactorFactory = new(m_environmentProvider, m_managedDbObjectReactorFactory, m_objectMapping);
        m_dbObjectReactorRegister = new(m_environmentProvider.Service<Native.IDbObjectReactorListenerRegister>(), m_cliDbObjectReactorFactory);
        // The command line manager gets the dispatcher executor created in the first group, not
        // the on-idle executor.
        m_cadCommandLineManagerInternal = new(m_environmentProvider.Service<IGateDocManager>(), m_dispatcherCadContextExecutor);
        m_cadCommandLineManager = new(m_cadCommandLineManagerInternal);
        m_quitReactorControllerFactory = new QuitReactorControllerFactory(m_environmentProvider.Service<Native.IQuitReactor>());
        m_quitReactorInternal = new QuitReactorInternal();
        // Same pattern as the editor and document manager reactors: the registrator joins the
        // native IQuitReactor service to the managed QuitReactorInternal instance.
        m_quitReactorRegistrator = new QuitReactorRegistratorInternal(m_environmentProvider.Service<Native.IQuitReactor>(), m_quitReactorInternal);
        m_entityToMeshConverter = new(m_environmentProvider, m_logger, m_environmentProvider.Service<Native.IEntityToMeshConverter>());
        m_protectionManager = new(m_environmentProvider.Service<Native.IProtectionManager>());
        m_environmentVariablesManager = new(m_environmentProvider.Service<Native.IEnvironmentVariablesManager>());
        m_mainWindowUpdater = new();
        m_mouseClickReactor = new();
        m_mouseClickReactorRegistrator = new(m_mouseClickReactor);

    }

    /// <summary>
    /// Returns the holder's own provider instance; the holder keeps ownership and disposes it in
    /// Dispose, so the caller must not use it after that.
    /// </summary>
    internal CadEnvironmentInternalProvider GetCadEnvironmentProvider() => m_environmentProvider;

    /// <summary>
    /// Initialized at declaration so it exists before the constructor body passes it to the
    /// factories.
    /// </summary>
    private Prisarix.Common.Logging.ILogger m_logger = new Logger();
    private MTextCreatorInternal m_mTextCreator;
    private CadEnvironmentInternalProvider m_environmentProvider;
    private CadObjectDescriptorKeeper m_cadObjectDescriptorKeeper;
    private DbObjectDeserializationReactorManagerInternal m_deserializationReactorManager;
    private InputPointManagerFactory m_inputPointManagerFactory;
    private InputPointManagerCachingFactory m_inputPointManagerCachingFactory;
    private CadDatabaseFactory m_cadDatabaseFactory;
    private CadDatabaseCachingFactory m_cadDatabaseCachingFactory;
    private SelectionSetManagerFactory m_selectionSetManagerFactory;
    private CadDocumentFactory m_cadDocumentFactory;
    private CadDocumentCachingFactory m_cadDocumentCachingFactory;
    private EditorReactorInternal m_editorReactorInternal;
    private EditorReactorRegistratorInternal m_editorReactorRegistrator;
    private OnIdleReactorInternal m_onIdleReactorInternal;
    private OnIdleReactorRegistratorInternal m_onIdleReactorRegistrator;
    private DocManagerReactorControllerFactory m_docManagerReactorControllerFactory;
    private DocManagerReactorInternal m_docManagerReactorInternal;
    private DocManagerReactorRegistratorInternal m_docManagerReactorRegistrator;
    private GiGlyphFactory m_giGlyphFactory;
    private CustomOsnapInfoFactory m_customOsnapInfoFactory;
    private CustomOsnapModeFactory m_customOsnapModeFactory;
    private DbDictionaryEntryFactoryProvider m_dbDictionaryEntryFactoryProvider;
    private DbBlockTableRecordEntryFactoryProvider m_blockTableRecordEntryFactoryProvider;
    private DbSymbolTableEntryFactoryProvider m_symbolTableEntryFactoryProvider;
    private DbBlockTableEntryFactoryProvider m_blockTableEntryFactoryProvider;
    private Db3DPolylineEntryFactoryProvider m_db3DPolylineEntryFactoryProvider;
    private DbPolyFaceMeshEntryFactoryProvider m_dbPolyFaceMeshEntryFactoryProvider;
    private DbPolygonMeshEntryFactoryProvider m_polygonMeshEntryFactoryProvider;
    private ObjectMapping m_objectMapping;
    private OpenCadObjectServiceInternal m_openCadObjectService;
    private CliDocManager m_docManager;
    private Mc3DPartsManipulatorInternal m_mc3DPartsManipulator;
    private CadDatabaseProviderInternal m_cadDatabaseProvider;
    private CliMcFlattenService m_cliMcFlattenService;
    private CadPrimitivesFactoryInternal m_cadPrimitivesFactoryInternal;
    private DatabaseReactorFactory m_databaseReactorFactory;
    private CadDbObjectInheritorRegisterInternal m_cadDbObjectInheritorRegister;
    private ContextMenuFactoryInternal m_contextMenuFactory;
    private InputManagerInternal m_inputManager;
    private Commands.CadCommandExecutor m_commandExecutor;
    private CadCommandManagerInternal m_cadCommandManager;
    private EditorUIContextMenuManagerInternal m_editorUIContextMenuManager;
    private CadWindowManagerInternal m_cadWindowManager;
    private JigFactoryInternal m_jigFactory;
    private CadPaletteSetFactoryInternal m_cadPaletteSetFactory;
    private CadPaletteManagerInternal m_cadPaletteManager;
    private CustomOsnapManagerInternal m_customOsnapManager;
    private CustomOsnapActivatorInternal m_customOsnapActivator;
    private ViewReactorInternal m_viewReactorInternal;
    private ViewReactorManagerInternal m_viewReactorManager;
    private CurrentDocumentSwitcherInternal m_currentDocumentSwitcher;
    private DispatcherCadContextExecutor m_dispatcherCadContextExecutor;
    private OnIdleCadContextExecutor m_onIdleCadContextExecutor;
    /// <summary>
    /// Raw native pointers set in the constructor and released only in Dispose, through the native
    /// dispose and delete calls.
    /// </summary>
    private DbObjectLifetimeReactor* m_dbObjectLifetimeReactor;
    private CadDatabaseLifetimeReactor* m_cadDatabaseLifetimeReactor;
    private CliDbObjectReactorFactory m_cliDbObjectReactorFactory;
    private ManagedDbObjectReactorFactory m_managedDbObjectReactorFactory;
    private DbObjectReactorRegisterInternal m_dbObjectReactorRegister;
    private CadCommandLineManagerInternal m_cadCommandLineManagerInternal;
    private Services.CadCommandLineManager m_cadCommandLineManager;
    private QuitReactorControllerFactory m_quitReactorControllerFactory;
    private QuitReactorInternal m_quitReactorInternal;
    private QuitReactorRegistratorInternal m_quitReactorRegistrator;
    private EntityToMeshConverterInternal m_entityToMeshConverter;
    private ProtectionManagerInternal m_protectionManager;
    private EnvironmentVariablesManagerInternal m_environmentVariablesManager;
    private Services.WindowUpdater m_mainWindowUpdater;
    private Reactors.MouseClickReactor.MouseClickReactorInternal m_mouseClickReactor;
    private CliMouseClickReactorRegistrator m_mouseClickReactorRegistrator;

    #region Члены IDisposable

    /// <summary>
    /// Dispose() passes true; with false the method returns at once and nothing is released.
    /// </summary>
    protected void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

        // Release starts with the objects created last (the variable, protection and mesh
        // services) and works back toward the provider and the shared factories, so in most steps
        // consumers go before the objects they were built from.
        m_environmentVariablesManager?.Dispose();
        m_protectionManager?.Dispose();
        m_entityToMeshConverter?.Dispose();
        m_quitReactorRegistrator?.Dispose();
        m_quitReactorInternal?.Dispose();
        m_quitReactorControllerFactory?.Dispose();
        m_cadCommandLineManager?.Dispose();
        m_cadCommandLineManagerInternal?.Dispose();
        m_dbObjectReactorRegister?.Dispose();
        m_cliDbObjectReactorFactory?.Dispose();
        m_managedDbObjectReactorFactory?.Dispose();

        // Each native reactor is first told to dispose and only then deleted; swapping the two
        // calls would run dispose on freed memory.
        if (m_cadDatabaseLifetimeReactor is not null)
        {
            global::Module1.CliCadDatabaseLifetimeReactor_Dispose(m_cadDatabaseLifetimeReactor);
            global::Module1.delete(m_cadDatabaseLifetimeReactor, 40);
        }

        if (m_dbObjectLifetimeReactor is not null)
        {
            global::Module1.CliDbObjectLifetimeReactor_Dispose(m_dbObjectLifetimeReactor);
            global::Module1.delete(m_dbObjectLifetimeReactor, 32);
        }

        m_currentDocumentSwitcher?.Dispose();
        m_viewReactorManager?.Dispose();
        m_viewReactorInternal?.Dispose();
        m_customOsnapActivator?.Dispose();
        m_customOsnapManager?.Dispose();
        m_cadPaletteManager?.Dispose();
        m_cadPaletteSetFactory?.Dispose();
        m_jigFactory?.Dispose();
        m_editorUIContextMenuManager?.Dispose();
        m_cadCommandManager?.Dispose();
        m_commandExecutor?.Dispose();
        m_inputManager?.Dispose();
        m_contextMenuFactory?.Dispose();
        m_cadDbObjectInheritorRegister?.Dispose();
        m_databaseReactorFactory?.Dispose();
        m_cadPrimitivesFactoryInternal?.Dispose();
        m_cliMcFlattenService?.Dispose();
        m_cadDatabaseProvider?.Dispose();
        m_mc3DPartsManipulator?.Dispose();
        m_docManager?.Dispose();
        m_openCadObjectService?.Dispose();
        m_objectMapping?.Dispose();

        // The entry factory providers go after ObjectMapping and the primitives factory, both of
        // which were constructed with them.
        m_polygonMeshEntryFactoryProvider?.Dispose();
        m_dbPolyFaceMeshEntryFactoryProvider?.Dispose();
        m_db3DPolylineEntryFactoryProvider?.Dispose();
        m_blockTableEntryFactoryProvider?.Dispose();
        m_symbolTableEntryFactoryProvider?.Dispose();
        m_blockTableRecordEntryFactoryProvider?.Dispose();
        m_dbDictionaryEntryFactoryProvider?.Dispose();

        m_customOsnapModeFactory?.Dispose();
        m_customOsnapInfoFactory?.Dispose();
        m_giGlyphFactory?.Dispose();

        m_docManagerReactorRegistrator?.Dispose();
        m_docManagerReactorInternal?.Dispose();
        m_docManagerReactorControllerFactory?.Dispose();

        m_onIdleReactorRegistrator?.Dispose();
        m_onIdleReactorInternal?.Dispose();
        m_onIdleCadContextExecutor?.Dispose();
        m_dispatcherCadContextExecutor?.Dispose();

        m_editorReactorRegistrator?.Dispose();
        m_editorReactorInternal?.Dispose();

        // Each caching factory is disposed before the plain factory it wraps, and the document
        // factories before the database and input-point factories they use.
        m_cadDocumentCachingFactory?.Dispose();
        m_cadDocumentFactory?.Dispose();
        m_selectionSetManagerFactory?.Dispose();
        m_cadDatabaseCachingFactory?.Dispose();
        m_cadDatabaseFactory?.Dispose();
        m_inputPointManagerCachingFactory?.Dispose();
        m_inputPointManagerFactory?.Dispose();
        m_deserializationReactorManager?.Dispose();
        m_cadObjectDescriptorKeeper?.Dispose();
        // The provider is released near the end, after most objects that obtained native services
        // from it.
        m_environmentProvider?.Dispose();
        m_mTextCreator?.Dispose();
        m_cadWindowManager?.Dispose();
        m_mouseClickReactor?.Dispose();
        m_mouseClickReactorRegistrator?.Dispose();

        // Keeps this instance reachable until every release above has run.
        GC.KeepAlive(this);
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        // After explicit disposal, tells the runtime that no finalization is needed for this
        // instance.
        GC.SuppressFinalize(this);
    }
    #endregion
}
