/*
 * Wraps a native layer table as a symbol table. The constructor passes the pointer, cast to
 * IGateDbSymbolTable*, to the base along with the entry factory provider and the database factory.
 * It keeps the layer-table-typed pointer in m_dbLayerTable.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbSymbolTableEntries;
using IDbLayerTableInternal = Prisarix.CadInterop.Objects.Primitives.IDbLayerTableInternal;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbLayerTable : CliDbSymbolTable, IDbLayerTableInternal
    {
        internal unsafe CliDbLayerTable(IGateDbLayerTable* dbLayerTable, IDbSymbolTableEntryFactoryProvider symbolTableEntryFactoryProvider, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateDbSymbolTable*)dbLayerTable, symbolTableEntryFactoryProvider, databaseFactory)
        {
            m_dbLayerTable = dbLayerTable;
        }

        private unsafe IGateDbLayerTable* m_dbLayerTable;
    }
}
