using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Images;

namespace Prisarix.CadInterop.CLI
{
    internal class CliDbImage : CliDbEntity, IDbImageInternal
    {
        private unsafe IGateDbImage* m_dbImage;
    }
}
