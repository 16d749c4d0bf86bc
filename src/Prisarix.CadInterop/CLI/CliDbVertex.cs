/*
 * Vertex entity wrapper. The base gets the pointer as IGateCadDbEntity*, and m_dbVertex keeps the
 * vertex-typed pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal class CliDbVertex : CliDbEntity, IDbVertex
    {
        internal unsafe CliDbVertex(IGateDbVertex* dbVertex, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateCadDbEntity*)dbVertex, databaseFactory)
        {
            m_dbVertex = dbVertex;
        }

        private unsafe IGateDbVertex* m_dbVertex;
    }
}
