/*
 * Wraps a native symbol table and is the base for more specific tables such as CliDbBlockTable.
 * Entries are created through a factory obtained lazily from the provider. NewSymbolTableEntry is
 * virtual and OnLastClose is overridable, so derived tables can add factories of their own and
 * chain their cleanup.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Entries;
using Prisarix.CadInterop.Objects.Primitives.Entries.DbSymbolTableEntries;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal class CliDbSymbolTable : CliDbObject, IDbSymbolTableInternal
    {
        internal unsafe CliDbSymbolTable(IGateDbSymbolTable* symbolTable, IDbSymbolTableEntryFactoryProvider symbolTableEntryFactoryProvider, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateCadDbObject*)symbolTable, databaseFactory)
        {
            m_symbolTable = symbolTable;
            m_symbolTableEntryFactoryProvider = symbolTableEntryFactoryProvider;
        }


        public virtual CadDbEntryBase<T> NewSymbolTableEntry<T>() where T : class, IDbSymbolTableRecord
        {
            // Each table builds one factory on the first call and passes this table to it for
            // every entry it creates.
            m_symbolTableEntryFactory ??= m_symbolTableEntryFactoryProvider.Provide();
            return m_symbolTableEntryFactory.Create<T>(this);
        }

        protected override void OnLastClose()
        {
            m_symbolTableEntryFactory?.Dispose();
            m_symbolTableEntryFactory = null;

            // A derived class that overrides this method must still reach this call, or the
            // symbol-table factory is never disposed.
            base.OnLastClose();
        }

        #region Implementation
        private DbSymbolTableEntryFactory? m_symbolTableEntryFactory;
        private IGateDbSymbolTable* m_symbolTable;
        private IDbSymbolTableEntryFactoryProvider m_symbolTableEntryFactoryProvider;
        #endregion
    }
}
