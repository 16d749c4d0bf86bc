namespace Prisarix.CadInterop;

using Native;

using Prisarix.CadInterop.CadPalettes;
using Prisarix.CadInterop.Context;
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

internal sealed unsafe class CadEnvironmentProviderHolder : IDisposable
{
    public CadEnvironmentProviderHolder()
    {
        var versionCheckerFunc = (delegate* unmanaged [StdCall]<nint, int, byte>)(new CadEnvironmentVersionChecker()).UnmanagedFunctionPointer;
        var environmentReactor = new CLI_CadEnvironmentReactor(versionCheckerFunc);
        m_mTextCreator = new MTextCreatorInternal();
        m_environmentProvider = new CadEnvironmentInternalProvider(&environmentReactor, m_mTextCreator);
        m_cadObjectDescriptorKeeper = new CadObjectDescriptorKeeper();
        m_deserializationReactorManager = new DbObjectDeserializationReactorManagerInternal();
        m_inputPointManagerFactory = new InputPointManagerFactory();
        m_inputPointManagerCachingFactory = new InputPointManagerCachingFactory(m_inputPointManagerFactory);
        m_cadDatabaseFactory = new CadDatabaseFactory(this);
        m_cadDatabaseCachingFactory = new CadDatabaseCachingFactory(m_cadDatabaseFactory);
        m_selectionSetManagerFactory = new SelectionSetManagerFactory(this);
        m_cadDocumentFactory = new CadDocumentFactory(this);
        m_cadDocumentCachingFactory = new CadDocumentCachingFactory(m_cadDocumentFactory);
        m_editorReactorInternal = new EditorReactorInternal(this);
        m_editorReactorRegistrator = new EditorReactorRegistratorInternal(m_editorReactorInternal);
        m_dispatcherCadContextExecutor = new DispatcherCadContextExecutor();
        m_onIdleCadContextExecutor = new OnIdleCadContextExecutor();
        m_onIdleReactorInternal = new OnIdleReactorInternal();
        m_onIdleReactorRegistrator = new OnIdleReactorRegistratorInternal(m_onIdleReactorInternal);
        m_docManagerReactorControllerFactory = new DocManagerReactorControllerFactory(this);
        m_docManagerReactorInternal = new DocManagerReactorInternal(this);
        m_docManagerReactorRegistrator = new DocManagerReactorRegistratorInternal(m_docManagerReactorInternal);
       
        m_giGlyphFactory = new GiGlyphFactory();
        m_customOsnapInfoFactory = new CustomOsnapInfoFactory(m_inputPointManagerCachingFactory, m_giGlyphFactory);
        m_customOsnapModeFactory = new CustomOsnapModeFactory();
        m_dbDictionaryEntryFactoryProvider = new DbDictionaryEntryFactoryProvider();
        m_blockTableRecordEntryFactoryProvider = new DbBlockTableRecordEntryFactoryProvider(this);
        m_symbolTableEntryFactoryProvider = new DbSymbolTableEntryFactoryProvider();
        m_blockTableEntryFactoryProvider = new DbBlockTableEntryFactoryProvider();
        m_db3DPolylineEntryFactoryProvider = new Db3DPolylineEntryFactoryProvider(m_inputPointManagerCachingFactory);
        m_dbPolyFaceMeshEntryFactoryProvider = new DbPolyFaceMeshEntryFactoryProvider(m_inputPointManagerCachingFactory);
        m_polygonMeshEntryFactoryProvider = new DbPolygonMeshEntryFactoryProvider(m_inputPointManagerCachingFactory);
        m_objectMapping = new ObjectMapping(new CadObjectFactory(this));
        m_openCadObjectService = new OpenCadObjectServiceInternal(m_objectMapping, m_cadDatabaseCachingFactory, m_cadDocumentCachingFactory, m_cadObjectDescriptorKeeper, m_deserializationReactorManager);
        m_docManager = new CliDocManager(this);
        m_mc3DPartsManipulator = new Mc3DPartsManipulatorInternal(this);
        m_cadDatabaseProvider = new CadDatabaseProviderInternal(this, m_cadObjectDescriptorKeeper);
        m_cliMcFlattenService = new CliMcFlattenService(m_cadDatabaseCachingFactory, m_cadDocumentCachingFactory, m_mTextCreator);
        m_cadPrimitivesFactoryInternal = new CadPrimitivesFactoryInternal(this);
        m_databaseReactorFactory = new DatabaseReactorFactory(m_cliMcFlattenService, m_cadDocumentCachingFactory, m_cadDatabaseCachingFactory);
        m_cadDbObjectInheritorRegister = new CadDbObjectInheritorRegisterInternal(CadEnvironmentProvider.Instance, m_databaseReactorFactory, m_cadPrimitivesFactoryInternal);

        try
        {
            m_contextMenuFactory = new(this);
            m_inputManager = new(this);
            m_commandExecutor = new(this);
            m_cadCommandManager = new(this);
            m_editorUIContextMenuManager = new();
            m_cadWindowManager = new(this);
            m_jigFactory = new(this);
            m_cadPaletteSetFactory = new(this);
            m_cadPaletteManager = new(this);
            m_customOsnapManager = new();
            m_customOsnapActivator = new();
            m_viewReactorInternal = new(this);
            m_viewReactorManager = new();
            m_currentDocumentSwitcher = new(m_cadDocumentCachingFactory, m_cadDatabaseCachingFactory, this);
        }
        catch (CadApplicationNotRunningException)
        {
        }

        m_dbObjectLifetimeReactor = CliUtilities.Instance.CreateDbObjectLifetimeReactor(m_cadDocumentCachingFactory);
        m_cadDatabaseLifetimeReactor = CliUtilities.Instance.CreateCadDatabaseLifetimeReactor(m_cadDatabaseCachingFactory);

        m_cliDbObjectReactorFactory = new(m_cadDocumentCachingFactory, m_cadDatabaseCachingFactory);
        m_managedDbObjectReactorFactory = new(m_cliDbObjectReactorFactory, m_cadObjectDescriptorKeeper);
        m_dbObjectReactorRegister = new(m_managedDbObjectReactorFactory);
        m_cadCommandLineManagerInternal = new(this);
        m_cadCommandLineManager = new(m_cadCommandLineManagerInternal);
        m_quitReactorControllerFactory = new QuitReactorControllerFactory();
        m_quitReactorInternal = new QuitReactorInternal(this);
        m_quitReactorRegistrator = new QuitReactorRegistratorInternal(m_quitReactorInternal);
        m_entityToMeshConverter = new(m_cadDatabaseCachingFactory);
        m_protectionManager = new();
        m_environmentVariablesManager = new();
        m_mainWindowUpdater = new();
        m_mouseClickReactor = new(this);
        m_mouseClickReactorRegistrator = new(m_mouseClickReactor);

    }

    internal CadEnvironmentInternalProvider GetCadEnvironmentProvider() => m_environmentProvider;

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

    protected void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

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

        if (m_cadDatabaseLifetimeReactor is not null)
        {
            Native.Module1.CliCadDatabaseLifetimeReactor_Dispose(m_cadDatabaseLifetimeReactor);
            Native.Module1.delete(m_cadDatabaseLifetimeReactor, 40);
        }

        if (m_dbObjectLifetimeReactor is not null)
        {
            Native.Module1.CliDbObjectLifetimeReactor_Dispose(m_dbObjectLifetimeReactor);
            Native.Module1.delete(m_dbObjectLifetimeReactor, 32);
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

        m_cadDocumentCachingFactory?.Dispose();
        m_cadDocumentFactory?.Dispose();
        m_selectionSetManagerFactory?.Dispose();
        m_cadDatabaseCachingFactory?.Dispose();
        m_cadDatabaseFactory?.Dispose();
        m_inputPointManagerCachingFactory?.Dispose();
        m_inputPointManagerFactory?.Dispose();
        m_deserializationReactorManager?.Dispose();
        m_cadObjectDescriptorKeeper?.Dispose();
        m_environmentProvider?.Dispose();
        m_mTextCreator?.Dispose();
        m_cadWindowManager?.Dispose();
        m_mouseClickReactor?.Dispose();
        m_mouseClickReactorRegistrator?.Dispose();

        GC.KeepAlive(this);
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
    #endregion
}
