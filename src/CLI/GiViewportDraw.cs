/*
 * Extends GiCommonDraw for viewport drawing. The native viewport draw object supplies the traits
 * and context for the base, and the geometry and viewport for this class, each wrapped once at
 * construction. Only the wrappers are kept, not the native pointer.
 */
using System;
using System.Runtime.CompilerServices;

using Prisarix.Scaffolding;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed class GiViewportDraw : GiCommonDraw, IGiViewportDraw
{
    #region Fields
    private IGiViewportGeometry m_geometry;
    private IGiViewport m_viewport;
    #endregion

    #region Initialization and termination
    internal unsafe GiViewportDraw(Native.IGiViewportDraw* viewportDraw)
        : base(global::Module1.IGiViewportDraw_SubEntityTraits(viewportDraw), global::Module1.IGiViewportDraw_Context(viewportDraw))
    {
        // Runs after the base constructor, so traits and context are already wrapped before these
        // two are.
        m_geometry = new GiViewportGeometry(global::Module1.IGiViewportDraw_Geometry(viewportDraw));
        m_viewport = new GiViewportInternal(global::Module1.IGiViewportDraw_Viewport(viewportDraw));
    }
    #endregion

    #region IGiViewportDraw implementation
    public IGiViewportGeometry ViewportGeometry()
    {
        ThrowIfDisposed();
        return m_geometry;
    }

    public IGiViewport Viewport()
    {
        ThrowIfDisposed();
        return m_viewport;
    }
    #endregion

    #region Methods
    protected sealed override void FreeManagedResources()
    {
        // Base wrappers are disposed first, then the viewport and geometry wrappers owned here.
        base.FreeManagedResources();

        IDisposable disposableViewport = m_viewport as IDisposable;
        if (disposableViewport != null)
        {
            disposableViewport.Dispose();
        }

        IDisposable disposableGeometry = m_geometry as IDisposable;
        if (disposableGeometry != null)
        {
            disposableGeometry.Dispose();
        }
    }
    #endregion
}
