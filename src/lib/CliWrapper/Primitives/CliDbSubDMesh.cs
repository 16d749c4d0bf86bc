using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Exceptions;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal class CliDbSubDMesh : CliDbEntity,
        IDbSubDMeshInternal
    {
        #region Implementation
        private IGateDbSubDMesh* m_mesh;
        #endregion
    }
}
