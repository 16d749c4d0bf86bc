using Prisarix.CadInterop.Objects.ImplementationObjects;
using Prisarix.CadInterop.Objects.Primitives.ColorDictionaries;

namespace Prisarix.CadInterop.Objects.Primitives;

internal unsafe sealed partial class CliDbLayerTableRecord : CliDbSymbolTableRecord, IDbLayerTableRecordInternal
{
    private readonly IGateDbLayerTableRecord* m_layerTableRecord = null;
}
