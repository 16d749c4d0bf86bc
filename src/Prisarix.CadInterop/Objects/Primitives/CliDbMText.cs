/*
 * Wraps a native multiline text pointer. The entity base receives it, and the field keeps the same
 * address under its specific type.
 */
using Prisarix.CadInterop.Objects.Primitives.Field;
using Prisarix.CadInterop.Objects.Primitives.MText;

namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbMText : CliDbEntity, MText.IDbMTextInternal
{
    internal unsafe CliDbMText(IGateDbMText* text, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateCadDbEntity*)text, databaseFactory)
    {
        m_text = text;
    }

    private readonly IGateDbMText* m_text = null;
}
