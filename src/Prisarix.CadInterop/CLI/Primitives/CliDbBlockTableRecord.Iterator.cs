/*
 * Wraps the native calls that create an iterator over this block table record's objects,
 * optionally skipping erased entities, and that delete the iterator through the same record.
 */
namespace Prisarix.CadInterop.CLI.Primitives
{
    unsafe internal sealed partial class CliDbBlockTableRecord
    {
        private IGateDbObjectIterator* CreateIterator(bool skipErasedEntities)
        {
            return global::Module1.IGateDbBlockTableRecord_NewIterator(m_blockTableRecord, skipErasedEntities);
        }

        private void DeleteIterator(IGateDbObjectIterator* iterator)
        {
            global::Module1.IGateDbBlockTableRecord_DeleteIterator(m_blockTableRecord, iterator);
        }
    }
}
