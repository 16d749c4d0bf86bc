/*
 * Wraps a native CAD palette pointer together with its id and a native state monitor built over
 * that pointer and this object. It reports whether the palette is still alive, hands out the
 * pointer only while it is, and raises SizeChanged from size notifications.
 */
namespace Prisarix.CadInterop;

using Native;

using Prisarix.CadInterop.CadPalettes;

using System;
using System.Runtime.CompilerServices;

#nullable enable

unsafe internal sealed class CadPaletteInternal : CadPalettes.ICadPalette, ICadPaletteStateMonitorWatcher
{
    unsafe internal CadPaletteInternal(Native.ICadPalette* cadPalette, PaletteId paletteId)
    {
        Guard.ThrowIf.Argument.IsNullPointer(cadPalette, nameof(cadPalette));
        Guard.ThrowIf.Argument.IsNull(paletteId, nameof(paletteId));
        m_cadPalette = cadPalette;
        m_paletteId = paletteId;
        m_monitor = global::Module1.ConstructCadPaletteStateMonitor((CadPaletteStateMonitor*)global::Module1.@new(24), cadPalette, this);
    }

    public PaletteId Id => m_paletteId;

    unsafe internal Native.ICadPalette* GetObject()
    {
        ThrowIfDead();
        return m_cadPalette;
    }

    /// <summary>
    /// Throws InvalidOperationException once the monitor reports the palette closed; GC.KeepAlive
    /// keeps this instance reachable until the native check has finished.
    /// </summary>
    unsafe private void ThrowIfDead()
    {
        if (!m_monitor->IsAlive())
        {
            throw new InvalidOperationException("Palette was closed by CAD system");
        }
        GC.KeepAlive(this);
    }

    unsafe public bool IsAlive
    {
        get
        {
            bool result = m_monitor->IsAlive();
            GC.KeepAlive(this);
            return result;
        }
    }

    public void OnSizeChanged(int width, int height)
    {
        // The dimensions are built height first: width 300 and height 200 give
        // CadPaletteDimensions(200, 300).
        var paletteSize = new CadPaletteDimensions(height, width);
        var eventArgs = new CadPaletteDimensionsEventArgs(paletteSize);
        SizeChanged?.Invoke(this, eventArgs);
    }

    unsafe private Native.ICadPalette* m_cadPalette;
    private PaletteId m_paletteId;

    unsafe private CadPaletteStateMonitor* m_monitor;

    #region Члены ICadPalette

    public event EventHandler<CadPaletteDimensionsEventArgs>? SizeChanged;
    #endregion
}
