/*
 * Creates managed entity instances on top of a native primitives factory. It holds that pointer
 * together with a descriptor keeper, entry factory providers for several container primitives, and
 * services for databases, documents, MText, object opening, parts and flattening. Both
 * CreateEntity overloads check state and then funnel the requested type into CreateEntityInternal.
 * The instance derives from Disposable, so every public call checks for disposal first.
 */
using System;

using Prisarix.CadInterop.Objects.CustomObjects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries.Db3DPolylineEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableRecordEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbDictionaryEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbPolyFaceMeshEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbPolygonMeshEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbSymbolTableEntries;
using Prisarix.CadInterop.Objects.Primitives.MText;
using Prisarix.CadInterop.ParametricModeling;
using Prisarix.CadInterop.Services;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop
{
    internal sealed partial class CadPrimitivesFactoryInternal: Disposable, ICadPrimitivesFactoryInternal
    {
        #region Fields
        private unsafe Native.ICadPrimitivesFactory* m_cadPrimitivesFactory;
        /// <summary>
        /// The inheritor register records each registered type with its descriptor in a
        /// CadObjectDescriptorKeeper; this factory is constructed with one as well.
        /// </summary>
        private CadObjectDescriptorKeeper m_cadObjectDescriptorKeeper;
        private IDbBlockTableRecordEntryFactoryProvider m_blockTableRecordEntryFactoryProvider;
        private IDbDictionaryEntryFactoryProvider m_dbDictionaryEntryFactoryProvider;
        private ICadDatabaseCachingFactory m_cadDatabaseCachingFactory;
        private IDbObjectDeserializationNotifier m_deserializationNotifier;
        private IDbSymbolTableEntryFactoryProvider m_symbolTableEntryFactoryProvider;
        private IDbBlockTableEntryFactoryProvider m_blockTableEntryFactoryProvider;
        private IDb3DPolylineEntryFactoryProvider m_polylineEntryFactoryProvider;
        private IDbPolyFaceMeshEntryFactoryProvider m_polyFaceMeshEntryFactoryProvider;
        private IDbPolygonMeshEntryFactoryProvider m_polygonMeshEntryFactoryProvider;
        private IMTextCreator m_mTextCreator;
        private IOpenCadObjectService m_openCadObjectService;
        private IDocManager m_docManager;
        private IMc3DPartsManipulator m_partsManipulator;
        private ICadDatabaseProviderInternal m_databaseProvider;
        private IMcFlattenService m_mcFlattenService;
        #endregion

        internal unsafe CadPrimitivesFactoryInternal(Native.ICadPrimitivesFactory* cadPrimitivesFactory,
            CadObjectDescriptorKeeper cadObjectDescriptorKeeper,
            IDbBlockTableRecordEntryFactoryProvider blockTableRecordEntryFactoryProvider,
            IDbDictionaryEntryFactoryProvider dbDictionaryEntryFactoryProvider,
            ICadDatabaseCachingFactory cadDatabaseCachingFactory,
            IDbObjectDeserializationNotifier deserializationNotifier,
            IDbSymbolTableEntryFactoryProvider symbolTableEntryFactoryProvider,
            IDbBlockTableEntryFactoryProvider blockTableEntryFactoryProvider,
            IDb3DPolylineEntryFactoryProvider polylineEntryFactoryProvider,
            IDbPolyFaceMeshEntryFactoryProvider polyFaceMeshEntryFactoryProvider,
            IDbPolygonMeshEntryFactoryProvider polygonMeshEntryFactoryProvider,
            IMTextCreator mTextCreator,
            IOpenCadObjectService openCadObjectService,
            IDocManager docManager,
            IMc3DPartsManipulator partsManipulator,
            ICadDatabaseProviderInternal databaseProvider,
            IMcFlattenService mcFlattenService)
        {
            // All seventeen fields are assigned before any guard runs, so a failed guard leaves
            // them set for the Dispose(true) cleanup in the finally block.
            m_cadPrimitivesFactory = cadPrimitivesFactory;
            m_cadObjectDescriptorKeeper = cadObjectDescriptorKeeper;
            m_blockTableRecordEntryFactoryProvider = blockTableRecordEntryFactoryProvider;
            m_dbDictionaryEntryFactoryProvider = dbDictionaryEntryFactoryProvider;
            m_cadDatabaseCachingFactory = cadDatabaseCachingFactory;
            m_deserializationNotifier = deserializationNotifier;
            m_symbolTableEntryFactoryProvider = symbolTableEntryFactoryProvider;
            m_blockTableEntryFactoryProvider = blockTableEntryFactoryProvider;
            m_polylineEntryFactoryProvider = polylineEntryFactoryProvider;
            m_polyFaceMeshEntryFactoryProvider = polyFaceMeshEntryFactoryProvider;
            m_polygonMeshEntryFactoryProvider = polygonMeshEntryFactoryProvider;
            m_mTextCreator = mTextCreator;
            m_openCadObjectService = openCadObjectService;
            m_docManager = docManager;
            m_partsManipulator = partsManipulator;
            m_databaseProvider = databaseProvider;
            m_mcFlattenService = mcFlattenService;

            // If any guard throws, constructed stays false, the finally block disposes the
            // instance, and the exception propagates to the caller.
            bool constructed = false;
            try
            {
                

                // The guards run in parameter order and checking stops at the first one that
                // throws, so only the first null argument is reported. For example, with a valid
                // pointer and a null keeper, the second guard throws.
                Guard.ThrowIf.Argument.IsNullPointer(cadPrimitivesFactory, nameof(cadPrimitivesFactory));
                Guard.ThrowIf.Argument.IsNull(cadObjectDescriptorKeeper, nameof(cadObjectDescriptorKeeper));
                Guard.ThrowIf.Argument.IsNull(blockTableRecordEntryFactoryProvider, nameof(blockTableRecordEntryFactoryProvider));
                Guard.ThrowIf.Argument.IsNull(dbDictionaryEntryFactoryProvider, nameof(dbDictionaryEntryFactoryProvider));
                Guard.ThrowIf.Argument.IsNull(cadDatabaseCachingFactory, nameof(cadDatabaseCachingFactory));
                Guard.ThrowIf.Argument.IsNull(deserializationNotifier, nameof(deserializationNotifier));
                Guard.ThrowIf.Argument.IsNull(symbolTableEntryFactoryProvider, nameof(symbolTableEntryFactoryProvider));
                Guard.ThrowIf.Argument.IsNull(blockTableEntryFactoryProvider, nameof(blockTableEntryFactoryProvider));
                Guard.ThrowIf.Argument.IsNull(polylineEntryFactoryProvider, nameof(polylineEntryFactoryProvider));
                Guard.ThrowIf.Argument.IsNull(polyFaceMeshEntryFactoryProvider, nameof(polyFaceMeshEntryFactoryProvider));
                Guard.ThrowIf.Argument.IsNull(polygonMeshEntryFactoryProvider, nameof(polygonMeshEntryFactoryProvider));
                Guard.ThrowIf.Argument.IsNull(mTextCreator, nameof(mTextCreator));
                Guard.ThrowIf.Argument.IsNull(openCadObjectService, nameof(openCadObjectService));
                Guard.ThrowIf.Argument.IsNull(docManager, nameof(docManager));
                Guard.ThrowIf.Argument.IsNull(partsManipulator, nameof(partsManipulator));
                Guard.ThrowIf.Argument.IsNull(databaseProvider, nameof(databaseProvider));
                Guard.ThrowIf.Argument.IsNull(mcFlattenService, nameof(mcFlattenService));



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

        /// <summary>
        /// The null check comes before the disposal check here. A null type on a disposed factory
        /// therefore reports the null argument, not the disposal.
        /// </summary>
        public CadDbEntityBase CreateEntity(Type type)
        {
            Guard.ThrowIf.Argument.IsNull(type, nameof(type));
            base.ThrowIfDisposed();
            return CreateEntityInternal(type);
        }

        /// <summary>
        /// The result is cast to T. An entity not assignable to T throws InvalidCastException,
        /// while a null result comes back as null.
        /// </summary>
        public T CreateEntity<T>() where T : CadDbEntityBase
        {
            base.ThrowIfDisposed();
            return (T)CreateEntityInternal(typeof(T));
        }
    }
}
