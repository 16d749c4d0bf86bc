namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbTextStyleTableRecord : CliDbSymbolTableRecord,IDbTextStyleTableRecordInternal
{
    private readonly IGateDbTextStyleTableRecord* m_textStyleTableRecord = null;
}
