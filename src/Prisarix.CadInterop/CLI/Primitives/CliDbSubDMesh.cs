/*
 * Wraps a native IGateDbSubDMesh pointer as an entity. The base CliDbEntity receives it cast to
 * IGateCadDbEntity*, and this class keeps the typed pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Exceptions;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal class CliDbSubDMesh : CliDbEntity,
        IDbSubDMeshInternal
    {
        internal unsafe CliDbSubDMesh(IGateDbSubDMesh* mesh, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateCadDbEntity*)mesh, databaseFactory)
        {
            m_mesh = mesh;
        }

        #region Implementation
        private IGateDbSubDMesh* m_mesh;
        #endregion
    }
}
