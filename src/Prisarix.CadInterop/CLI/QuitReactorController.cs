/*
 * Holds a native quit reactor pointer, which must be non-null.
 */
using Prisarix.CadInterop.Reactors.ApplicationReactors;
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class QuitReactorController : Disposable, IQuitReactorControllerInternal
    {
        private unsafe Native.IQuitReactor* m_reactor;

        internal unsafe QuitReactorController(Native.IQuitReactor* reactor)
        {
            m_reactor = reactor;

            bool fullyConstructed = false;

            // On a null pointer the guard throws and the finally block disposes the partly built
            // object. Otherwise construction only stores the pointer.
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
