/*
 * Delegate types that create and delete native iterators for database objects, id mappings and
 * documents.
 */
using System.Runtime.InteropServices;

namespace Prisarix.CadInterop.CLI
{
    /// <summary>
    /// The flag is marshaled as a one-byte value (U1) rather than as the default four-byte bool.
    /// </summary>
    internal unsafe delegate IGateDbObjectIterator* CreateDbObjectIteratorDelegate([MarshalAs(UnmanagedType.U1)] bool skipErasedEntities);

    internal unsafe delegate Native.IDbIdMappingIterator* CreateIteratorDelegate();

    internal unsafe delegate void DeleteDbObjectIteratorDelegate(IGateDbObjectIterator* iterator);

    internal unsafe delegate void DeleteDocumentIteratorDelegate(Native.IDocumentIterator* iterator);

    internal unsafe delegate void DeleteIteratorDelegate(Native.IDbIdMappingIterator* iterator);
}
