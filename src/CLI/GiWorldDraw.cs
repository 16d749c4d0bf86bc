/*
 * Extends GiCommonDraw for world drawing. Traits and context go to the base, and the geometry gets
 * its own wrapper. Unlike the viewport variant, this class keeps the native pointer so
 * NativeInstance can return it.
 */
using System;
using System.Runtime.CompilerServices;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects.Primitives;

internal sealed class GiWorldDraw : GiCommonDraw, IGiWorldDraw
{
    #region Fields
    private IGiWorldGeometry m_geometry;
    private unsafe Native.IGiWorldDraw* m_worldDraw;
    #endregion

    #region Initialization and termination
    internal unsafe GiWorldDraw(Native.IGiWorldDraw* worldDraw)
        : base(global::Module1.IGiWorldDraw_SubEntityTraits(worldDraw), global::Module1.IGiWorldDraw_Context(worldDraw))
    {
        m_worldDraw = worldDraw;
        m_geometry = new GiWorldGeometry(global::Module1.IGiWorldDraw_Geometry(worldDraw));
    }
    #endregion

    #region IGiWorldDraw implementation
    public IGiWorldGeometry Geometry()
    {
        ThrowIfDisposed();
        return m_geometry;
    }
    #endregion

    #region Methods
    protected sealed override void FreeManagedResources()
    {
        // Base wrappers are disposed first, then the geometry wrapper. The native pointer is not
        // freed.
        base.FreeManagedResources();

        IDisposable disposableGeometry = m_geometry as IDisposable;
        if (disposableGeometry != null)
        {
            disposableGeometry.Dispose();
        }
    }
    #endregion

    #region Native interop
    internal unsafe Native.IGiWorldDraw* NativeInstance()
    {
        ThrowIfDisposed();
        // Returns the raw pointer without passing ownership.
        return m_worldDraw;
    }
    #endregion
}
