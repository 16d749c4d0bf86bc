/*
 * Declares Create, which returns a managed Prisarix IInputPointManager for a given pointer to the
 * native IInputPointManager.
 */
using Prisarix.CadInterop.Objects.Primitives;
using CLI;
using System.Runtime.CompilerServices;
using Prisarix.CadInterop.Objects.Primitives.Decorators;

internal interface IInputPointManagerFactory
{
    unsafe Prisarix.CadInterop.Objects.Primitives.IInputPointManager Create(Native.IInputPointManager* manager);
}
