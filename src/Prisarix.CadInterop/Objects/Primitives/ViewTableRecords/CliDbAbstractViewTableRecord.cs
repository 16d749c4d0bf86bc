/*
 * Wraps a native abstract view table record as a symbol table record and keeps the pointer at its
 * abstract-view type; the class is not sealed, and CliDbViewportTableRecord derives from it.
 */
namespace Prisarix.CadInterop.Objects.Primitives.ViewTableRecords;

using System.Diagnostics.CodeAnalysis;
using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Native;
using Prisarix.Scaffolding.PInvoke;

internal unsafe class CliDbAbstractViewTableRecord : CliDbSymbolTableRecord, IDbAbstractViewTableRecordInternal
{
    /// <summary>
    /// Derived wrappers call this constructor with their own pointer already cast to the
    /// abstract-view type.
    /// </summary>
    internal unsafe CliDbAbstractViewTableRecord(IGateDbAbstractViewTableRecord* abstractViewTableRecord, ICadDatabaseCachingFactory databaseFactory)
        : base((IGateDbSymbolTableRecord*)abstractViewTableRecord, databaseFactory)
    {
        m_abstractViewTableRecord = abstractViewTableRecord;
    }

    private IGateDbAbstractViewTableRecord* m_abstractViewTableRecord;
}
