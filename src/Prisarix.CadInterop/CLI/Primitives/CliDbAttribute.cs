/*
 * Wraps a native attribute pointer as a text object. The base CliDbText receives the same pointer
 * cast to IGateDbText*, and this class keeps the attribute-typed copy.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.MText;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal sealed class CliDbAttribute : CliDbText,
        IDbAttributeInternal
    {
        internal unsafe CliDbAttribute(IGateDbAttribute* attribute, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateDbText*)attribute, databaseFactory)
        {
            m_attribute = attribute;
        }

        #region Implementation
        private IGateDbAttribute* m_attribute;
        #endregion
    }
}
