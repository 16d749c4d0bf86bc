using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbBlockTableEntries;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal sealed class CliDbBlockTable : CliDbSymbolTable,
        IDbBlockTableInternal
    {
        #region IDbBlockTableInternal

        public CadDbEntryBase<T> NewBlockTableEntry<T>() where T : class, IDbBlockTableRecord
        {
            m_blockTableEntryFactory ??= m_blockTableEntryFactoryProvider.Provide();
            return m_blockTableEntryFactory.Create<T>(this);
        }

        protected sealed override void OnLastClose()
        {
            m_blockTableEntryFactory?.Dispose();
            m_blockTableEntryFactory = null;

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
