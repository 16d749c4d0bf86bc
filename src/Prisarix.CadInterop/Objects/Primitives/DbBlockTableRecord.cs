/*
 * Wraps a native block table record and creates entity entries through a factory that it gets from
 * the provider only when first needed. The factory lasts only as long as the record stays open.
 * Once the base Close leaves the record closed, Close disposes the factory, and the next NewEntry
 * asks the provider for a new one. Iteration is given to a DbObjectEnumerable built from the
 * iterator create and delete methods.
 */
namespace Prisarix.CadInterop.Objects.Primitives;

using Entries;
using Entries.DbBlockTableRecordEntries;
using Objects;
using Repository.Resources;
using Runtime.InteropServices;

internal sealed unsafe partial class DbBlockTableRecord(
    Native.IDbBlockTableRecord* _blockTableRecord,
    IDbBlockTableRecordEntryFactoryProvider _blockTableRecordEntryFactoryProvider
) : DbSymbolTableRecord(_blockTableRecord),
    IDbBlockTableRecordInternal
{
    private DbBlockTableRecordEntryFactory m_blockTableRecordEntryFactory;
    private IDbBlockTableRecordEntryFactoryProvider m_blockTableRecordEntryFactoryProvider =
        _blockTableRecordEntryFactoryProvider;
    private Native.IDbBlockTableRecord* m_blockTableRecord = _blockTableRecord;

    public CadDbEntryBase<T> NewEntry<T>() where T : class, ICadDbEntity
    {
        // The provider is asked for a factory on first use, and again after Close has released the
        // previous one.
        m_blockTableRecordEntryFactory ??= m_blockTableRecordEntryFactoryProvider.Provide();
        return
            m_blockTableRecordEntryFactory.Create<T>(this);
    }

    public sealed override void Close()
    {
        base.Close();
        // The factory is released only when base.Close left the record closed; while IsOpen stays
        // true, entries keep using it.
        if (!IsOpen)
        {
            DbBlockTableRecordEntryFactory blockTableRecordEntryFactory = m_blockTableRecordEntryFactory;
            if (blockTableRecordEntryFactory is not null)
            {
                blockTableRecordEntryFactory.Dispose();
                m_blockTableRecordEntryFactory = null;
            }
        }
    }

    public unsafe IDbObjectEnumerable NewIterator()
    {
        // The enumerable receives the create and delete methods rather than a ready iterator.
        DeleteDbObjectIteratorDelegate deleteIteratorDelegate =
        DeleteIterator;

        DbObjectEnumerable enumerable =
          new(CreateIterator, deleteIteratorDelegate);

        return enumerable;

    }
}
