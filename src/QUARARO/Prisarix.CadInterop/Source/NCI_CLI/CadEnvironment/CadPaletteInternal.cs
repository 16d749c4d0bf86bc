namespace Prisarix.CadInterop;

using Native;

using Prisarix.CadInterop.CadPalettes;

using System;
using System.Runtime.CompilerServices;
using System.Windows.Interop;

#nullable enable

unsafe internal sealed class CadPaletteInternal : CadPalettes.ICadPalette, ICadPaletteStateMonitorWatcher
{
    public PaletteId Id => m_paletteId;

    unsafe internal Native.ICadPalette* GetObject()
    {
        ThrowIfDead();
        return m_cadPalette;
    }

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
        var paletteSize = new CadPaletteDimensions(height, width);
        var eventArhs = new CadPaletteDimensionsEventArgs(paletteSize);
        SizeChanged?.Invoke(this, eventArhs);
    }

    unsafe private Native.ICadPalette* m_cadPalette;
    private PaletteId m_paletteId;

    unsafe private CadPaletteStateMonitor* m_monitor;

    #region Члены ICadPalette

    public event EventHandler<CadPaletteDimensionsEventArgs>? SizeChanged;
    #endregion
}
