using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDummyDbEntity : CliDbEntity, IDummyDbEntity
    {
        private unsafe IGateDummyDbEntity* m_entity;
    }
}
