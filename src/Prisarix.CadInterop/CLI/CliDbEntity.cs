/*
 * Entity layer between the generic object wrapper and the curve wrappers: the constructor casts
 * the entity pointer to an object pointer for the base and keeps the entity-typed one.
 */
using System.Diagnostics.CodeAnalysis;
using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.CustomObjects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.CLI;

internal class CliDbEntity : CliDbObject, ICadDbEntity, IDbEntityController
{
    internal unsafe CliDbEntity(IGateCadDbEntity* entity, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateCadDbObject*)entity, databaseFactory)
    {
        m_entity = entity;
    }

    private unsafe IGateCadDbEntity* m_entity;

    protected override void OnLastClose()
    {
        // Chaining up lets the object layer clear its cookie.
        base.OnLastClose();
    }
}
