/*
 * Wraps a native symbol table record as a database object. It keeps the record-typed pointer
 * alongside the base's IGateCadDbObject* view and is the base class of CliDbBlockTableRecord.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Exceptions;

namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal class CliDbSymbolTableRecord : CliDbObject,
        IDbSymbolTableRecord
    {
        internal unsafe CliDbSymbolTableRecord(IGateDbSymbolTableRecord* dbSymbolTableRecord, ICadDatabaseCachingFactory databaseFactory)
            : base((IGateCadDbObject*)dbSymbolTableRecord, databaseFactory)
        {
            m_dbSymbolTableRecord = dbSymbolTableRecord;
        }

        /// <summary>
        /// Only forwards to the base. CliDbBlockTableRecord seals this override after disposing its
        /// own factory.
        /// </summary>
        protected override void OnLastClose()
        {
            base.OnLastClose();
        }

        #region Implementation
        private IGateDbSymbolTableRecord* m_dbSymbolTableRecord;
        #endregion
    }
}
