/*
 * Managed attribute definition built on the text wrapper, holding a pointer to its native
 * attribute definition.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.MText;

namespace Prisarix.CadInterop.Attributes
{
    internal sealed class DbAttributeDefinition : DbText, IDbAttributeDefinitionInternal
    {
        private unsafe Native.IDbAttributeDefinition* m_attributeDefinition;
    }
}
