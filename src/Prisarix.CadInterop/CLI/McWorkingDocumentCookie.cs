/*
 * Disposable cookie holding a native working document scope pointer, which must be non-null.
 */
using Prisarix.Scaffolding;

namespace Prisarix.CadInterop.CLI
{
    internal sealed class McWorkingDocumentCookie : Disposable, Objects.Primitives.Table.IMcWorkingDocumentCookie
    {
        private unsafe IGateMcWorkingDocumentScope* m_scope;

        internal unsafe McWorkingDocumentCookie(IGateMcWorkingDocumentScope* scope)
        {
            m_scope = scope;

            bool fullyConstructed = false;

            // A null scope makes the guard throw, and the finally block disposes the object before
            // the exception propagates.
            try
            {
                Guard.ThrowIf.Argument.IsNullPointer(scope, "scope");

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
