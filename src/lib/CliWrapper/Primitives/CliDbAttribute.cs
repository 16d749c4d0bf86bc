using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.MText;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal sealed class CliDbAttribute : CliDbText,
        IDbAttributeInternal
    {
        #region Implementation
        private IGateDbAttribute* m_attribute;
        #endregion
    }
}
