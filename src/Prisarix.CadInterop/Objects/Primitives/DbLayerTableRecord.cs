/*
 * Wraps a layer table record: it hands its native pointer to the symbol table record base and
 * keeps a typed copy of it.
 */
namespace Prisarix.CadInterop.Objects.Primitives;

using Repository.Resources;
using Runtime.InteropServices;

internal sealed unsafe class DbLayerTableRecord(Native.IDbLayerTableRecord* _layerTableRecord)
  : DbSymbolTableRecord(_layerTableRecord),
    IDbLayerTableRecordInternal
{
    private Native.IDbLayerTableRecord* m_layerTableRecord = _layerTableRecord;
}
