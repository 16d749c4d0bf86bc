using Prisarix.CadInterop.Objects.Primitives.Field;
using Prisarix.CadInterop.Objects.Primitives.MText;

namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbMText : CliDbEntity, MText.IDbMTextInternal
{
    private readonly IGateDbMText* m_text = null;
}
