/*
 * Wraps a native viewport table record as the third level of a chain in which each constructor
 * casts the pointer up one interface and each level stores its own typed copy.
 */
namespace Prisarix.CadInterop.Objects.Primitives.ViewTableRecords;

using System.Diagnostics.CodeAnalysis;
using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.Scaffolding.PInvoke;

internal unsafe class CliDbViewportTableRecord : CliDbAbstractViewTableRecord, IDbViewportTableRecordInternal
{
    internal unsafe CliDbViewportTableRecord(IGateDbViewportTableRecord* viewportTableRecord, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbAbstractViewTableRecord*)viewportTableRecord, databaseFactory)
    {
        m_viewportTableRecord = viewportTableRecord;
    }

    private IGateDbViewportTableRecord* m_viewportTableRecord;
}
