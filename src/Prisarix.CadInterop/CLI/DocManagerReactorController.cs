/*
 * Holds a native document manager reactor pointer, which is checked to be non-null at
 * construction.
 */
using Prisarix.CadInterop.Reactors.ApplicationReactors;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class DocManagerReactorController : Disposable, IDocManagerReactorControllerInternal
    {
        private unsafe Native.IDocManagerReactor* m_reactor;

        internal unsafe DocManagerReactorController(Native.IDocManagerReactor* reactor)
        {
            m_reactor = reactor;

            bool fullyConstructed = false;

            // If the pointer check throws, the finally block disposes the object before the
            // exception leaves the constructor.
            try
            {
                Guard.ThrowIf.Argument.IsNullPointer(reactor, "reactor");

                fullyConstructed = true;
            }
            finally
            {
                if (!fullyConstructed)
                    Dispose(true);

                // Nothing else to do.
            }
        }
    }
}
