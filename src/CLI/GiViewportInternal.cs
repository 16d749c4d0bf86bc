/*
 * Holds a native viewport pointer behind IGiViewport. The pointer is stored as given, with no null
 * check, and is never released here.
 */
using System.Runtime.CompilerServices;

using Guard;

using Prisarix.Scaffolding;

using Prisarix.CadInterop.Objects.Primitives;

internal sealed class GiViewportInternal : Disposable, IGiViewport
{
    #region Fields
    private unsafe Native.IGiViewport* m_viewport;
    #endregion

    #region Initialization and termination
    internal unsafe GiViewportInternal(Native.IGiViewport* viewport)
    {
        m_viewport = viewport;
    }
    #endregion
}
