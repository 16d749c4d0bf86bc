/*
 * Declares the document, database and entity contracts of the interop layer, with
 * CadDocumentCookie as the only class among them. The cookie ties a document to an optional native
 * lock: it takes the lock when built with lockDocument set and releases it when its unmanaged
 * resources are freed. The other interfaces describe databases, selection and input-point hooks,
 * drawing contexts and a hierarchy of entity and table types. Container interfaces among them
 * create typed entries through NewEntry-style methods.
 */
using System;
using System.Collections.Generic;
using Prisarix.CadInterop.Objects.CustomObjects;
using Prisarix.CadInterop.Objects.Primitives.Entries;
using Prisarix.CadInterop.Reactors.DatabaseReactors;
using Prisarix.CadInterop.Reactors.InputContextReactors;
using Prisarix.CadInterop.Reactors.InputPointFiltering;
using Prisarix.CadInterop.Reactors.InputPointMonitoring;
using Prisarix.CadInterop.Reactors.SelectionSetReactor;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.Objects.Primitives
{
    /// <summary>
    /// Exposes only the selection set manager; CadDocumentCookie also requires the instance to be a
    /// CadDocument when a lock is requested.
    /// </summary>
    public interface ICadDocument
    {
        ISelectionSetManager SelectionSetManager { get; }
    }

    public sealed class CadDocumentCookie : Disposable
    {
        /// <summary>
        /// Non-null only while this cookie holds the document lock, and used as the handle for
        /// unlocking it.
        /// </summary>
        private unsafe global::Native.ICadDocument* m_document;

        internal unsafe CadDocumentCookie(ICadDocument document, bool lockDocument)
        {
            // Records whether the body finished; when any step throws, the finally block calls
            // Dispose(true) on the half-built cookie.
            bool constructed = false;
            try
            {
                Guard.ThrowIf.Argument.IsNull(document, nameof(document));
                Document = document;
                // With lockDocument false no native call is made, m_document stays null, and
                // disposing the cookie unlocks nothing.
                if (lockDocument)
                {
                    // The cast requires the CadDocument implementation; any other ICadDocument
                    // throws InvalidCastException, and the finally block disposes the cookie
                    // before the exception propagates.
                    global::Native.ICadDocument* nativeDocument = ((CadDocument)document).NativeInstance();
                    Throw.IfFail(global::Module1.ICadDocument_Lock(nativeDocument, true));
                    // Assigned only after the lock call and its Throw.IfFail check return, so a
                    // failed lock leaves m_document null and disposal will not unlock a document
                    // this cookie never locked.
                    m_document = nativeDocument;
                }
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

        public ICadDocument Document { get; }

        protected sealed override unsafe void FreeUnmanagedResources()
        {
            if (m_document != null)
            {
                // Passing false releases the lock taken in the constructor; m_document is cleared
                // only after this succeeds, so a repeated call after success does nothing.
                Throw.IfFail(global::Module1.ICadDocument_Lock(m_document, false));
                m_document = null;
            }
        }
    }

    /// <summary>
    /// Only signatures are given here; table, dictionary and style identifiers come back as
    /// ObjectId values rather than opened objects.
    /// </summary>
    public interface ICadDatabase
    {
        CadDatabaseId Id { get; }
        ObjectId GetViewTableId();
        ObjectId GetUCSTableId();
        ObjectId GetViewportTableId();
        ObjectId GetRegAppTableId();
        ObjectId GetDimStyleTableId();
        ObjectId GetMlStyleDictionaryId();
        ObjectId GetGroupDictionaryId();
        ObjectId GetLayoutDictionaryId();
        ObjectId GetPlotStyleNameDictionaryId();
        ObjectId GetMaterialDictionaryId();
        ObjectId GetVisualStyleDictionaryId();
        ObjectId GetColorDictionaryId();
        ObjectId GetScaleListDictionaryId();
        ObjectId GetSectionManager();
        ObjectId LayerZero();
        ObjectId GlobalMaterial();
        ObjectId ByLayerMaterial();
        ObjectId ByBlockMaterial();
        int ApproxNumObjects();
        int NumberOfSaves();
        DbDwgVersion LastSavedAsVersion();
        DbDwgVersion OriginalFileVersion();
        DbDwgVersion OriginalFileSavedByVersion();
        void AddDatabaseReactor(IDatabaseReactor databaseReactor);
        void RemoveDatabaseReactor(IDatabaseReactor databaseReactor);
        IFileDependencyManager FileDependencyManager();
        ObjectId XrefBlockId();
        IntPtr ThumbnailBitmap();
        bool RetainOriginalThumbnailBitmap();
        bool IsEmr();
        DateTime Tdcreate();
        DateTime Tdupdate();
        DateTime Tducreate();
        DateTime Tduupdate();
        DbHandle Handseed();
        IDbDimStyleTableRecord GetDimstyleData();
        bool IsPartiallyOpened();
        IDbLayerStateManager GetLayerStateManager();
        IDbObjectContextManager ObjectContextManager();
        ObjectId Tablestyle();
        ObjectId MleaderStyleDictionaryId();
        ObjectId Mleaderstyle();
        ObjectId GetDetailViewStyleDictionaryId();
        ObjectId DetailViewStyle();
        ObjectId GetSectionViewStyleDictionaryId();
        ObjectId SectionViewStyle();
        /// <summary>
        /// T must be a reference type implementing ICadDbObject, the same constraint as
        /// CadDbEntryBase&lt;T&gt;.
        /// </summary>
        CadDbEntryBase<T> NewEntry<T>() where T : class, ICadDbObject;
        ObjectId[] Purge();
        int CountHardReferences(ObjectId[] ids);
        string ClassDxfName(CadObjectDescriptor desc);
        void CloseInput(bool bCloseFile);
        ICadDatabase Wblock();
        ICadDatabase Wblock(ObjectId blockId);
        /// <summary>
        /// The Wblock overloads take nothing, one block id, or an id array with a base point, and
        /// each returns another ICadDatabase.
        /// </summary>
        ICadDatabase Wblock(ObjectId[] outObjIds, CadPoint3D basePoint);
        /// <summary>
        /// The two Insert overloads that take block names return an ObjectId, while the matrix
        /// overload returns nothing.
        /// </summary>
        ObjectId Insert(string pSourceBlockName, string pDestinationBlockName, ICadDatabase pDb, bool preserveSourceDatabase);
        void Insert(CadMatrix3D xform, ICadDatabase pDb, bool preserveSourceDatabase);
        ObjectId Insert(string pBlockName, ICadDatabase pDb, bool preserveSourceDatabase);
        IDbIdMapping AbortDeepClone();
        void Audit(IDbAuditInfo pInfo);
        void RestoreOriginalXrefSymbols();
        void RestoreForwardingXrefSymbols();
        void SetThumbnailBitmap(IntPtr pBmp);
        void SetRetainOriginalThumbnailBitmap(bool retain);
        bool SetSecurityParams(SecurityParams pSecParams, bool bSetDbMod);
        void ResetTimes();
        void SetDimstyleData(ObjectId id);
        void SetDimstyleData(IDbDimStyleTableRecord pRec);
        void UpdateExt(bool doBestFit);
        void SetTablestyle(ObjectId objId);
        void SetMLeaderstyle(ObjectId objId);
        void SetDetailViewStyle(ObjectId id);
        void SetSectionViewStyle(ObjectId id);
    }

    public interface IFileDependencyManager { }
    public interface IDbDimStyleTableRecord { }
    public interface IDbLayerStateManager { }
    public interface IDbObjectContextManager { }
    public interface IDbAuditInfo { }
    public interface IDbFiler { }

    /// <summary>
    /// Enumerating yields ObjectId values, so it works directly with foreach and LINQ.
    /// </summary>
    public interface IDbObjectEnumerable : IEnumerable<ObjectId> { }

    /// <summary>
    /// Enumerates DbIdPair values, each pairing a Key id with a Value id.
    /// </summary>
    public interface IDbIdMapping : IEnumerable<DbIdPair> { }

    /// <summary>
    /// As a record struct, two pairs are equal only when both Key and Value match.
    /// </summary>
    public readonly record struct DbIdPair(ObjectId Key, ObjectId Value);

    public interface ISelectionSetManager
    {
        void AddReactor(ISelectionSetReactor selectionSetReactor);
        void RemoveReactor(ISelectionSetReactor selectionSetReactor);
    }

    public interface IInputPointManager
    {
        void AddInputContextReactor(IInputContextReactor reactor);
        void RemoveInputContextReactor(IInputContextReactor reactor);
        void AddInputPointMonitor(IInputPointMonitor inputPointMonitor);
        void RemoveInputPointMonitor(IInputPointMonitor inputPointMonitor);
        /// <summary>
        /// Unlike the monitor and reactor methods, the filter is set rather than added, and
        /// RemoveInputPointFilter takes no argument.
        /// </summary>
        void SetInputPointFilter(IInputPointFilter inputPointFilter);
        void RemoveInputPointFilter();
    }

    public interface ICadPrimitivesFactoryInternal
    {
        /// <summary>
        /// The non-generic overload takes a runtime Type and returns the CadDbEntityBase base type;
        /// the generic ones constrain T to the entity or object base at compile time.
        /// </summary>
        CadDbEntityBase CreateEntity(Type type);
        T CreateEntity<T>() where T : CadDbEntityBase;
        T CreateObject<T>() where T : CadDbObjectBase;
    }

    public interface IGiCommonDraw
    {
        IGiSubEntityTraits SubEntityTraits();
        IGiContext Context();
    }

    /// <summary>
    /// World and viewport draw contexts share SubEntityTraits and Context through IGiCommonDraw;
    /// each adds its own geometry accessor, and the viewport one also exposes the viewport.
    /// </summary>
    public interface IGiWorldDraw : IGiCommonDraw
    {
        IGiWorldGeometry Geometry();
    }

    public interface IGiViewportDraw : IGiCommonDraw
    {
        IGiViewportGeometry ViewportGeometry();
        IGiViewport Viewport();
    }

    public interface IGiSubEntityTraits { }
    public interface IEditableGiSubEntityTraits : IGiSubEntityTraits { }
    public interface IGiContext { }
    public interface IGiViewport { }
    public interface IGiGeometry { }
    internal interface IGiGeometryInternal { }
    public interface IGiWorldGeometry : IGiGeometry { }
    public interface IGiViewportGeometry : IGiGeometry { }
    public interface IGsMarkerController { }

    /// <summary>
    /// Every vertex kind below derives from IDbVertex, so a polyface, polygon-mesh or 3D-polyline
    /// vertex is also an IDbVertex and an ICadDbEntity.
    /// </summary>
    public interface IDbCurve : ICadDbEntity { }
    public interface IDbVertex : ICadDbEntity { }
    public interface IDbFaceRecord : ICadDbEntity { }
    public interface IDbPolyFaceMeshVertex : IDbVertex { }
    public interface IDbPolygonMeshVertex : IDbVertex { }
    public interface IDb3DPolylineVertex : IDbVertex { }
    public interface IDbProxyEntity : ICadDbEntity { }
    public interface IDummyDbEntity : ICadDbEntity { }
    public interface IDummyDbObject : ICadDbObject { }
    public interface IDbSymbolTableRecord : ICadDbObject { }
    /// <summary>
    /// A block table record is a symbol table record, so it also satisfies IDbSymbolTableRecord
    /// constraints.
    /// </summary>
    public interface IDbBlockTableRecord : IDbSymbolTableRecord { }

    public interface IDbArcInternal : IDbCurve { }
    public interface IDbCircleInternal : IDbCurve { }
    public interface IDbEllipseInternal : IDbCurve { }
    public interface IDbLineInternal : IDbCurve { }
    public interface IDbSplineInternal : IDbCurve { }
    public interface IDbPolylineInternal : IDbCurve { }
    public interface IDb2DPolylineInternal : IDbCurve { }
    public interface IDb3DPolylineInternal : IDbCurve
    {
        /// <summary>
        /// The constraint limits 3D polyline entries to 3D polyline vertex types; the polygon and
        /// polyface mesh interfaces restrict their entries the same way.
        /// </summary>
        CadDbEntryBase<T> NewEntry<T>() where T : class, IDb3DPolylineVertex;
    }
    public interface IDb3DPolylineVertexInternal : IDb3DPolylineVertex { }
    public interface IDb3DSolidInternal : ICadDbEntity { }
    public interface IDbTextInternal : ICadDbEntity { }
    public interface IDbAttributeInternal : IDbTextInternal { }
    public interface IDbAttributeDefinitionInternal : IDbTextInternal { }
    public interface IDbBlockReferenceInternal : ICadDbEntity { }
    public interface IDbFaceInternal : ICadDbEntity { }
    public interface IDbFaceRecordInternal : IDbFaceRecord { }
    public interface IDbPointInternal : ICadDbEntity { }
    public interface IDbRegionInternal : ICadDbEntity { }
    public interface IDbSubDMeshInternal : ICadDbEntity { }
    public interface IDbSurfaceInternal : ICadDbEntity { }
    public interface IDbPolyFaceMeshInternal : ICadDbEntity
    {
        /// <summary>
        /// Vertices and faces are created through separate methods with separate constraints:
        /// vertices must be IDbPolyFaceMeshVertex and faces IDbFaceRecord.
        /// </summary>
        CadDbEntryBase<T> NewVertexEntry<T>() where T : class, IDbPolyFaceMeshVertex;
        CadDbEntryBase<T> NewFaceEntry<T>() where T : class, IDbFaceRecord;
    }
    public interface IDbPolyFaceMeshVertexInternal : IDbPolyFaceMeshVertex { }
    public interface IDbPolygonMeshInternal : ICadDbEntity
    {
        CadDbEntryBase<T> NewEntry<T>() where T : class, IDbPolygonMeshVertex;
    }
    public interface IDbPolygonMeshVertexInternal : IDbPolygonMeshVertex { }
    public interface IDbSpatialFilterInternal : ICadDbObject { }
    public interface IDbDictionaryInternal : ICadDbObject
    {
        /// <summary>
        /// The only entry-creating method in this namespace that takes a key; the others take no
        /// arguments.
        /// </summary>
        CadDbEntryBase<T> NewEntry<T>(string key) where T : class, ICadDbObject;
    }
    public interface IDbSymbolTableInternal : ICadDbObject
    {
        CadDbEntryBase<T> NewSymbolTableEntry<T>() where T : class, IDbSymbolTableRecord;
    }
    public interface IDbBlockTableInternal : IDbSymbolTableInternal
    {
        /// <summary>
        /// Block tables inherit NewSymbolTableEntry and add NewBlockTableEntry, whose constraint
        /// narrows T to block table records.
        /// </summary>
        CadDbEntryBase<T> NewBlockTableEntry<T>() where T : class, IDbBlockTableRecord;
    }
    public interface IDbLayerTableInternal : IDbSymbolTableInternal { }
    public interface IDbLineTypeTableInternal : IDbSymbolTableInternal { }
    public interface IDbTextStyleTableInternal : IDbSymbolTableInternal { }
    public interface IDbDimStyleTableInternal : IDbSymbolTableInternal { }
    public interface IDbBlockTableRecordInternal : IDbBlockTableRecord
    {
        /// <summary>
        /// Accepts any entity type, the widest constraint among the entity containers.
        /// </summary>
        CadDbEntryBase<T> NewEntry<T>() where T : class, ICadDbEntity;
        /// <summary>
        /// Returns ids through IDbObjectEnumerable rather than opened objects.
        /// </summary>
        IDbObjectEnumerable NewIterator(bool skipErasedEntities);
    }
    public interface IDbLayerTableRecordInternal : IDbSymbolTableRecord { }
    public interface IDbTextStyleTableRecordInternal : IDbSymbolTableRecord { }
    public interface IDbAbstractViewTableRecordInternal : IDbSymbolTableRecord { }
    public interface IDbViewportTableRecordInternal : IDbAbstractViewTableRecordInternal { }
    /// <summary>
    /// A layout extends the plot settings interface from the PlotSettings namespace, and so is also
    /// an ICadDbObject.
    /// </summary>
    public interface IDbLayoutInternal : PlotSettings.IDbPlotSettingsInternal { }
}

namespace Prisarix.CadInterop.Objects.Primitives.Images
{
    public interface IDbImageInternal : ICadDbEntity { }
    public interface IDbRasterImageInternal : IDbImageInternal { }
    /// <summary>
    /// A wipeout is a raster image, which is an image, which is an entity.
    /// </summary>
    public interface IDbWipeoutInternal : IDbRasterImageInternal { }
}

namespace Prisarix.CadInterop.Objects.Primitives.Dimensions
{
    public interface IDbDimension : ICadDbEntity { }
    public interface IDbOrdinateDimensionInternal : IDbDimension { }
    public interface IDbRotatedDimensionInternal : IDbDimension { }
}

namespace Prisarix.CadInterop.Objects.Primitives.MText
{
    public interface IDbMTextInternal : ICadDbEntity { }
    public interface IMTextCreator { }
    public interface IMTextInternal { }
}

namespace Prisarix.CadInterop.Objects.Primitives.PlotSettings
{
    public interface IDbPlotSettingsInternal : ICadDbObject { }
}

namespace Prisarix.CadInterop.Objects.Primitives.Table
{
    public interface IMcTableInternal : ICadDbEntity { }
    /// <summary>
    /// Disposable, so it can be held in a using statement.
    /// </summary>
    public interface IMcWorkingDocumentCookie : IDisposable { }
}

namespace Prisarix.CadInterop.Objects.Primitives.Hatch
{
    public interface IDbHatchInternal : ICadDbEntity { }
}
