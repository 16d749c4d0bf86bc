using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDummyDbObject : CliDbObject, IDummyDbObject
    {
        private unsafe IGateDummyDbObject* m_object;
    }
}
