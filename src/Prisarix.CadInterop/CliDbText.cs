/*
 * Wraps native text as an entity, keeping the typed pointer. Unlike the other wrappers, this class
 * is not sealed.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Field;


namespace Prisarix.CadInterop;

internal unsafe class CliDbText : CliDbEntity, IDbTextInternal
{
    internal unsafe CliDbText(IGateDbText* text, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateCadDbEntity*)text, databaseFactory)
    {
        m_text = text;
    }

    IGateDbText* m_text;
}
