/*
 * Text style table record derived from CliDbSymbolTableRecord, holding a pointer to the native
 * text style record.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.Tables
{
    internal sealed class DbTextStyleTableRecord : CliDbSymbolTableRecord, IDbTextStyleTableRecordInternal
    {
        private unsafe Native.IDbTextStyleTableRecord* m_textStyleTableRecord;
    }
}
