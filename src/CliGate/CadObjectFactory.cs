/*
 * Turns a raw native gate object into its managed Cli wrapper. Create reads the object's kind
 * string, casts the pointer to the gate interface of that kind and constructs the matching
 * wrapper. Every wrapper receives the same database caching factory. The entry-factory providers
 * go only to some kinds: block tables and block table records, dictionaries, the dim style, layer,
 * line type and text style tables, 3D polylines, polyface meshes and polygon meshes. All
 * dependencies are fixed in the constructor, and Create returns null for a kind it doesn't list.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries.Db3DPolylineEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableRecordEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbDictionaryEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbPolyFaceMeshEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbPolygonMeshEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbSymbolTableEntries;
using Prisarix.CadInterop.Objects.Primitives.Polygon;
using Prisarix.CadInterop.Objects.Primitives.Images;
using Prisarix.CadInterop.Objects.Primitives.ViewTableRecords;

/// <summary>
/// Holds no state besides the injected factories, which the shown code never reassigns after
/// construction, so one instance can serve any number of Create calls.
/// </summary>
internal unsafe sealed class CadObjectFactory
{
    /// <summary>
    /// Passed to every wrapper Create constructs, whatever the kind.
    /// </summary>
    private ICadDatabaseCachingFactory m_cadDatabaseCachingFactory;
    /// <summary>
    /// Used only for the BlockTableRecord kind.
    /// </summary>
    private IDbBlockTableRecordEntryFactoryProvider m_blockTableRecordEntryFactoryProvider;
    /// <summary>
    /// Used only for the Dictionary kind.
    /// </summary>
    private IDbDictionaryEntryFactoryProvider m_dbDictionaryEntryFactoryProvider;
    /// <summary>
    /// Shared by five kinds: BlockTable, DimStyleTable, LayerTable, LineTypeTable and
    /// TextStyleTable.
    /// </summary>
    private IDbSymbolTableEntryFactoryProvider m_symbolTableEntryFactoryProvider;
    /// <summary>
    /// Used only for BlockTable, which also gets the symbol table provider.
    /// </summary>
    private IDbBlockTableEntryFactoryProvider m_blockTableEntryFactoryProvider;
    /// <summary>
    /// Used only for 3DPolyline. The 3DPolylineVertex kind gets just the caching factory.
    /// </summary>
    private IDb3DPolylineEntryFactoryProvider m_polylineEntryFactoryProvider;
    /// <summary>
    /// Used only for PolyFaceMesh. Its vertex kind gets just the caching factory.
    /// </summary>
    private IDbPolyFaceMeshEntryFactoryProvider m_polyFaceMeshEntryFactoryProvider;
    /// <summary>
    /// Used only for PolygonMesh. Its vertex kind gets just the caching factory.
    /// </summary>
    private IDbPolygonMeshEntryFactoryProvider m_polygonMeshEntryFactoryProvider;

    /// <summary>
    /// All eight dependencies are required. Each one is checked before anything is stored, and the
    /// first null argument stops construction with the exception from Guard.
    /// </summary>
    internal CadObjectFactory(ICadDatabaseCachingFactory cadDatabaseCachingFactory,
        IDbBlockTableRecordEntryFactoryProvider blockTableRecordEntryFactoryProvider,
        IDbDictionaryEntryFactoryProvider dbDictionaryEntryFactoryProvider,
        IDbSymbolTableEntryFactoryProvider symbolTableEntryFactoryProvider,
        IDbBlockTableEntryFactoryProvider blockTableEntryFactoryProvider,
        IDb3DPolylineEntryFactoryProvider polylineEntryFactoryProvider,
        IDbPolyFaceMeshEntryFactoryProvider polyFaceMeshEntryFactoryProvider,
        IDbPolygonMeshEntryFactoryProvider polygonMeshEntryFactoryProvider)
    {
        // Parameter names are written as string literals here, so renaming a parameter means
        // updating its matching string by hand.
        Guard.ThrowIf.Argument.IsNull(cadDatabaseCachingFactory, "cadDatabaseCachingFactory");
        Guard.ThrowIf.Argument.IsNull(blockTableRecordEntryFactoryProvider, "blockTableRecordEntryFactoryProvider");
        Guard.ThrowIf.Argument.IsNull(dbDictionaryEntryFactoryProvider, "dbDictionaryEntryFactoryProvider");
        Guard.ThrowIf.Argument.IsNull(symbolTableEntryFactoryProvider, "symbolTableEntryFactoryProvider");
        Guard.ThrowIf.Argument.IsNull(blockTableEntryFactoryProvider, "blockTableEntryFactoryProvider");
        Guard.ThrowIf.Argument.IsNull(polylineEntryFactoryProvider, "polylineEntryFactoryProvider");
        Guard.ThrowIf.Argument.IsNull(polyFaceMeshEntryFactoryProvider, "polyFaceMeshEntryFactoryProvider");
        Guard.ThrowIf.Argument.IsNull(polygonMeshEntryFactoryProvider, "polygonMeshEntryFactoryProvider");

        // The fields are set only in this constructor, so every Create call sees the same
        // providers.
        m_cadDatabaseCachingFactory = cadDatabaseCachingFactory;
        m_blockTableRecordEntryFactoryProvider = blockTableRecordEntryFactoryProvider;
        m_dbDictionaryEntryFactoryProvider = dbDictionaryEntryFactoryProvider;
        m_symbolTableEntryFactoryProvider = symbolTableEntryFactoryProvider;
        m_blockTableEntryFactoryProvider = blockTableEntryFactoryProvider;
        m_polylineEntryFactoryProvider = polylineEntryFactoryProvider;
        m_polyFaceMeshEntryFactoryProvider = polyFaceMeshEntryFactoryProvider;
        m_polygonMeshEntryFactoryProvider = polygonMeshEntryFactoryProvider;
    }

    /// <summary>
    /// The result depends only on the kind string, not on any earlier call. For example, a kind of
    /// "Circle" yields a CliDbCircle built from the cast pointer and the caching factory. A kind of
    /// "BlockTable" yields a CliDbBlockTable that also gets the block table entry and symbol table
    /// entry providers. A kind missing from the list, such as a misspelt name, yields null, so
    /// callers must check the result.
    /// </summary>
    internal ICadDbObject Create(IGateCadDbObject* obj)
    {
        // Strings are compared exactly and case-sensitively, as C# does for a switch on string.
        // Each cast only reinterprets the pointer, so picking the right wrapper relies on the
        // native kind naming the object's true gate interface. A kind with no arm here falls
        // through to null.
        return global::Module1.IGateCadDbObject_Kind(obj) switch
        {
            "2DPolyline" => new CliDb2DPolyline((IGateDb2DPolyline*)obj, m_cadDatabaseCachingFactory),
            "3DPolyline" => new CliDb3DPolyline((IGateDb3DPolyline*)obj, m_polylineEntryFactoryProvider, m_cadDatabaseCachingFactory),
            "3DPolylineVertex" => new CliDb3DPolylineVertex((IGateDb3dPolylineVertex*)obj, m_cadDatabaseCachingFactory),
            "3DSolid" => new CliDb3DSolid((IGateDb3DSolid*)obj, m_cadDatabaseCachingFactory),
            "Arc" => new CliDbArc((IGateDbArc*)obj, m_cadDatabaseCachingFactory),
            "Attribute" => new CliDbAttribute((IGateDbAttribute*)obj, m_cadDatabaseCachingFactory),
            "AttributeDefinition" => new CliDbAttributeDefinition((IGateDbAttributeDefinition*)obj, m_cadDatabaseCachingFactory),
            "BlockReference" => new CliDbBlockReference((IGateDbBlockReference*)obj, m_cadDatabaseCachingFactory),
            "BlockTable" => new CliDbBlockTable((IGateDbBlockTable*)obj, m_blockTableEntryFactoryProvider, m_symbolTableEntryFactoryProvider, m_cadDatabaseCachingFactory),
            "BlockTableRecord" => new CliDbBlockTableRecord((IGateDbBlockTableRecord*)obj, m_blockTableRecordEntryFactoryProvider, m_cadDatabaseCachingFactory),
            "Circle" => new CliDbCircle((IGateDbCircle*)obj, m_cadDatabaseCachingFactory),
            "Dictionary" => new CliDbDictionary((IGateDbDictionary*)obj, m_dbDictionaryEntryFactoryProvider, m_cadDatabaseCachingFactory),
            "DimStyleTable" => new CliDbDimStyleTable((IGateDbDimStyleTable*)obj, m_symbolTableEntryFactoryProvider, m_cadDatabaseCachingFactory),
            "DummyDbEntity" => new CliDummyDbEntity((IGateDummyDbEntity*)obj, m_cadDatabaseCachingFactory),
            "DummyDbObject" => new CliDummyDbObject((IGateDummyDbObject*)obj, m_cadDatabaseCachingFactory),
            "Ellipse" => new CliDbEllipse((IGateDbEllipse*)obj, m_cadDatabaseCachingFactory),
            "Face" => new CliDbFace((IGateDbFace*)obj, m_cadDatabaseCachingFactory),
            "FaceRecord" => new CliDbFaceRecord((IGateDbFaceRecord*)obj, m_cadDatabaseCachingFactory),
            "Hatch" => new CliDbHatch((IGateDbHatch*)obj, m_cadDatabaseCachingFactory),
            "LayerTable" => new CliDbLayerTable((IGateDbLayerTable*)obj, m_symbolTableEntryFactoryProvider, m_cadDatabaseCachingFactory),
            "LayerTableRecord" => new CliDbLayerTableRecord((IGateDbLayerTableRecord*)obj, m_cadDatabaseCachingFactory),
            "Layout" => new CliDbLayout((IGateDbLayout*)obj, m_cadDatabaseCachingFactory),
            "Line" => new CliDbLine((IGateDbLine*)obj, m_cadDatabaseCachingFactory),
            "LineTypeTable" => new CliDbLineTypeTable((IGateDbLineTypeTable*)obj, m_symbolTableEntryFactoryProvider, m_cadDatabaseCachingFactory),
            "MText" => new CliDbMText((IGateDbMText*)obj, m_cadDatabaseCachingFactory),
            "McTable" => new CliDbMcTable((IGateMcTable*)obj, m_cadDatabaseCachingFactory),
            "OrdinateDimension" => new CliDbOrdinateDimension((IGateDbOrdinateDimension*)obj, m_cadDatabaseCachingFactory),
            "PlotSettings" => new CliDbPlotSettings((IGateDbPlotSettings*)obj, m_cadDatabaseCachingFactory),
            "Point" => new CliDbPoint((IGateDbPoint*)obj, m_cadDatabaseCachingFactory),
            "PolyFaceMesh" => new CliDbPolyFaceMesh((IGateDbPolyFaceMesh*)obj, m_polyFaceMeshEntryFactoryProvider, m_cadDatabaseCachingFactory),
            "PolyFaceMeshVertex" => new CliDbPolyFaceMeshVertex((IGateDbPolyFaceMeshVertex*)obj, m_cadDatabaseCachingFactory),
            "PolygonMesh" => new CliDbPolygonMesh((IGateDbPolygonMesh*)obj, m_polygonMeshEntryFactoryProvider, m_cadDatabaseCachingFactory),
            "PolygonMeshVertex" => new CliDbPolygonMeshVertex((IGateDbPolygonMeshVertex*)obj, m_cadDatabaseCachingFactory),
            "Polyline" => new CliDbPolyline((IGateDbPolyline*)obj, m_cadDatabaseCachingFactory),
            "ProxyEntity" => new CliDbProxyEntity((IGateDbProxyEntity*)obj, m_cadDatabaseCachingFactory),
            "RasterImage" => new CliDbRasterImage((IGateDbRasterImage*)obj, m_cadDatabaseCachingFactory),
            "Region" => new CliDbRegion((IGateDbRegion*)obj, m_cadDatabaseCachingFactory),
            "RotatedDimension" => new CliDbRotatedDimension((IGateDbRotatedDimension*)obj, m_cadDatabaseCachingFactory),
            "SpatialFilter" => new CliDbSpatialFilter((IGateDbSpatialFilter*)obj, m_cadDatabaseCachingFactory),
            "Spline" => new CliDbSpline((IGateDbSpline*)obj, m_cadDatabaseCachingFactory),
            "SubDMesh" => new CliDbSubDMesh((IGateDbSubDMesh*)obj, m_cadDatabaseCachingFactory),
            "Surface" => new CliDbSurface((IGateDbSurface*)obj, m_cadDatabaseCachingFactory),
            "Text" => new CliDbText((IGateDbText*)obj, m_cadDatabaseCachingFactory),
            "TextStyleTable" => new CliDbTextStyleTable((IGateDbTextStyleTable*)obj, m_symbolTableEntryFactoryProvider, m_cadDatabaseCachingFactory),
            "TextStyleTableRecord" => new CliDbTextStyleTableRecord((IGateDbTextStyleTableRecord*)obj, m_cadDatabaseCachingFactory),
            "ViewportTableRecord" => new CliDbViewportTableRecord((IGateDbViewportTableRecord*)obj, m_cadDatabaseCachingFactory),
            "Wipeout" => new CliDbWipeout((IGateDbWipeout*)obj, m_cadDatabaseCachingFactory),
            _ => null
        };
    }
}
