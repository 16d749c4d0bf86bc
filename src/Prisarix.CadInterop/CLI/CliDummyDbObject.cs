/*
 * Database object wrapper. The base gets the pointer as IGateCadDbObject*, while m_object keeps it
 * typed as IGateDummyDbObject*.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class CliDummyDbObject : CliDbObject, IDummyDbObject
    {
        internal unsafe CliDummyDbObject(IGateDummyDbObject* @object, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateCadDbObject*)@object, databaseFactory)
        {
            m_object = @object;
        }

        private unsafe IGateDummyDbObject* m_object;
    }
}
