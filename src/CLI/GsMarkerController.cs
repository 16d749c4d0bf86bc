/*
 * Holds a native sub-entity traits pointer behind IGsMarkerController. It stores the pointer as
 * given, with no null check, and nothing in this class releases it.
 */
using System.Runtime.CompilerServices;

using Guard;

using Prisarix.Scaffolding;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed class GsMarkerController : Disposable, IGsMarkerController
{
    #region Fields
    private unsafe Native.IGiSubEntityTraits* m_giSubEntityTraits;
    #endregion

    #region Initialization and termination
    /// <param name="giSubEntityTraits">IGiSubEntityTraits instance</param>
    internal unsafe GsMarkerController(Native.IGiSubEntityTraits* giSubEntityTraits)
    {
        m_giSubEntityTraits = giSubEntityTraits;
    }
    #endregion
}
