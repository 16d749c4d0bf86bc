/*
 * Base wrapper for symbol table records, whose Close only calls DbObject's Close so that derived
 * records can override it.
 */
namespace Prisarix.CadInterop.Objects.Primitives;

using Repository.Resources;
using Runtime.InteropServices;

internal unsafe class DbSymbolTableRecord : DbObject, IDbSymbolTableRecord
{
    private Native.IDbSymbolTableRecord* m_dbSymbolTableRecord;

    public override void Close()
    {
        base.Close();
    }
}
