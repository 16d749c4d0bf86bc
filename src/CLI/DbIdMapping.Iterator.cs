internal sealed partial class DbIdMapping
{
    #region Native interop
    /// <summary>
    /// Asks the native mapping in m_idMapping for a new iterator. DeleteIterator releases an
    /// iterator through that same mapping.
    /// </summary>
    private unsafe Native.IDbIdMappingIterator* CreateIterator()
    {
        return global::Module1.IDbIdMapping_NewIterator(m_idMapping);
    }

    /// <summary>
    /// Releases an iterator by passing it, together with m_idMapping, to the native delete
    /// function.
    /// </summary>
    private unsafe void DeleteIterator(Native.IDbIdMappingIterator* iterator)
    {
        global::Module1.IDbIdMapping_DeleteIterator(m_idMapping, iterator);
    }
    #endregion
}
