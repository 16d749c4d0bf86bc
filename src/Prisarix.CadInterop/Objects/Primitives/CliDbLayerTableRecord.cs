/*
 * Wraps a native layer table record pointer. The same address goes to the symbol table record
 * base, and the field stores it typed as a layer record.
 */
using Prisarix.CadInterop.Objects.ImplementationObjects;
using Prisarix.CadInterop.Objects.Primitives.ColorDictionaries;

namespace Prisarix.CadInterop.Objects.Primitives;

internal unsafe sealed partial class CliDbLayerTableRecord : CliDbSymbolTableRecord, IDbLayerTableRecordInternal
{
    internal unsafe CliDbLayerTableRecord(IGateDbLayerTableRecord* layerTableRecord, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbSymbolTableRecord*)layerTableRecord, databaseFactory)
    {
        m_layerTableRecord = layerTableRecord;
    }

    /// <summary>
    /// Readonly, so it is set only in the constructor. A null pointer is stored as given.
    /// </summary>
    private readonly IGateDbLayerTableRecord* m_layerTableRecord = null;
}
