/*
 * A delegate type for a parameterless function that returns a native IDocumentIterator pointer.
 */
using Native;

internal unsafe delegate IDocumentIterator* NewDocumentIteratorDelegate();
