using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Images;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDbWipeout : CliDbRasterImage, IDbWipeoutInternal
    {
        private unsafe IGateDbWipeout* m_dbWipeout;
    }
}
