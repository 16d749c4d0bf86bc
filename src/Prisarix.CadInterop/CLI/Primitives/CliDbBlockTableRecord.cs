/*
 * Wraps a native block table record. New entities for it are created through an entry factory, and
 * its contents are walked through a CliDbObjectEnumerable. NewEntry builds the factory from the
 * provider on the first call and reuses it. NewIterator returns a new enumerable on every call.
 * OnLastClose disposes the factory and clears it before the base cleanup runs.
 */
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableRecordEntries;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal sealed partial class CliDbBlockTableRecord : CliDbSymbolTableRecord,
        IDbBlockTableRecordInternal
    {
        internal unsafe CliDbBlockTableRecord(IGateDbBlockTableRecord* blockTableRecord, IDbBlockTableRecordEntryFactoryProvider blockTableRecordEntryFactoryProvider, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateDbSymbolTableRecord*)blockTableRecord, databaseFactory)
        {
            m_blockTableRecord = blockTableRecord;
            m_blockTableRecordEntryFactoryProvider = blockTableRecordEntryFactoryProvider;
        }

        #region IDbBlockTableRecordInternal

        public CadDbEntryBase<T> NewEntry<T>() where T : class, ICadDbEntity
        {
            // The factory is created lazily, so repeated NewEntry calls share one factory until
            // OnLastClose sets the field back to null.
            if (m_blockTableRecordEntryFactory == null)
            {
                m_blockTableRecordEntryFactory = m_blockTableRecordEntryFactoryProvider.Provide();
            }

            return m_blockTableRecordEntryFactory.Create<T>(this);
        }

        public IDbObjectEnumerable NewIterator(bool skipErasedEntities)
        {
            // The enumerable receives this record's CreateIterator and DeleteIterator as
            // delegates, so creating and deleting an iterator goes back through this object. The
            // skipErasedEntities flag is passed through unchanged.
            return new CliDbObjectEnumerable(new CreateDbObjectIteratorDelegate(CreateIterator), new DeleteDbObjectIteratorDelegate(DeleteIterator), skipErasedEntities);
        }

        #endregion

        protected sealed override void OnLastClose()
        {
            m_blockTableRecordEntryFactory?.Dispose();
            m_blockTableRecordEntryFactory = null;
            base.OnLastClose();
        }

        #region Implementation
        private DbBlockTableRecordEntryFactory? m_blockTableRecordEntryFactory;
        private IDbBlockTableRecordEntryFactoryProvider m_blockTableRecordEntryFactoryProvider;
        private IGateDbBlockTableRecord* m_blockTableRecord;
        #endregion
    }
}
