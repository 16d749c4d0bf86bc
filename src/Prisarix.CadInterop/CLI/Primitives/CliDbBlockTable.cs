/*
 * Wraps a native block table and adds a block-table entry factory on top of the symbol-table entry
 * factory that the base class manages. NewBlockTableEntry builds its factory from the provider on
 * the first call and reuses it after that. OnLastClose disposes this factory before the base class
 * disposes its own.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbSymbolTableEntries;
using Prisarix.CadInterop.Objects.Primitives.Entries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableEntries;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal sealed class CliDbBlockTable : CliDbSymbolTable,
        IDbBlockTableInternal
    {
        internal unsafe CliDbBlockTable(IGateDbBlockTable* blockTable, IDbBlockTableEntryFactoryProvider blockTableEntryFactoryProvider, IDbSymbolTableEntryFactoryProvider symbolTableEntryFactoryProvider, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateDbSymbolTable*)blockTable, symbolTableEntryFactoryProvider, databaseFactory)
        {
            m_blockTable = blockTable;
            m_blockTableEntryFactoryProvider = blockTableEntryFactoryProvider;
        }

        #region IDbBlockTableInternal

        public CadDbEntryBase<T> NewBlockTableEntry<T>() where T : class, IDbBlockTableRecord
        {
            // The provider is asked only while the field is null. After OnLastClose clears it, the
            // next call gets a fresh factory from the provider.
            m_blockTableEntryFactory ??= m_blockTableEntryFactoryProvider.Provide();
            return m_blockTableEntryFactory.Create<T>(this);
        }

        protected sealed override void OnLastClose()
        {
            m_blockTableEntryFactory?.Dispose();
            m_blockTableEntryFactory = null;

            // This call comes last, so the base releases the symbol-table factory only after this
            // class has released the block-table factory.
            base.OnLastClose();
        }

        #endregion

        #region Implementation
        private DbBlockTableEntryFactory? m_blockTableEntryFactory;
        private IGateDbBlockTable* m_blockTable;
        private IDbBlockTableEntryFactoryProvider m_blockTableEntryFactoryProvider;
        #endregion
    }
}
