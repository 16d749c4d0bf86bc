/*
 * Declares Get, which returns a managed IInputPointManager for a native IInputPointManager
 * pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Objects.Primitives.Decorators;

internal interface IInputPointManagerCachingFactory
{
    unsafe Prisarix.CadInterop.Objects.Primitives.IInputPointManager Get(Native.IInputPointManager* manager);
}
