/*
 * Wraps a native text style table record pointer. The symbol table record base receives it, and
 * the field keeps the same address under its specific type.
 */
namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbTextStyleTableRecord : CliDbSymbolTableRecord,IDbTextStyleTableRecordInternal
{
    internal unsafe CliDbTextStyleTableRecord(IGateDbTextStyleTableRecord* textStyleTableRecord, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbSymbolTableRecord*)textStyleTableRecord, databaseFactory)
    {
        m_textStyleTableRecord = textStyleTableRecord;
    }

    private readonly IGateDbTextStyleTableRecord* m_textStyleTableRecord = null;
}
