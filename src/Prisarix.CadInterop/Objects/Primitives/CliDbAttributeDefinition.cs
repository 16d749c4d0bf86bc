/*
 * Wraps a native attribute definition pointer. The text base class receives it cast to the text
 * type, and the field keeps the same address under its specific type.
 */
using Prisarix.CadInterop.Objects.Primitives.MText;

namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbAttributeDefinition : CliDbText, IDbAttributeDefinitionInternal
{
    internal unsafe CliDbAttributeDefinition(IGateDbAttributeDefinition* attributeDefinition, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbText*)attributeDefinition, databaseFactory)
    {
        // Replaces the null field initializer once the base constructor has finished.
        m_attributeDefinition = attributeDefinition;
    }

    private readonly IGateDbAttributeDefinition* m_attributeDefinition = null;
}
