/*
 * Entity wrapper whose base receives the native pointer as IGateCadDbEntity*, while m_entity keeps
 * it as IGateDummyDbEntity*.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDummyDbEntity : CliDbEntity, IDummyDbEntity
    {
        internal unsafe CliDummyDbEntity(IGateDummyDbEntity* entity, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateCadDbEntity*)entity, databaseFactory)
        {
            m_entity = entity;
        }

        private unsafe IGateDummyDbEntity* m_entity;
    }
}
