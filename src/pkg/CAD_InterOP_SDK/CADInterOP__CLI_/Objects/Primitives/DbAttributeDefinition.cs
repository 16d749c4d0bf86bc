using Prisarix.CadInterop.Objects.Primitives.MText;

namespace Prisarix.CadInterop.Objects.Primitives;

internal sealed unsafe partial class CliDbAttributeDefinition : CliDbText, IDbAttributeDefinitionInternal
{
    private readonly IGateDbAttributeDefinition* m_attributeDefinition = null;
}
