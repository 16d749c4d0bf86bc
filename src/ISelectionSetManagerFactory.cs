/*
 * Declares Get, returning an ISelectionSetManager for a native document pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Decorators;

internal interface ISelectionSetManagerFactory
{
    unsafe ISelectionSetManager Get(Native.ICadDocument* document);
}
