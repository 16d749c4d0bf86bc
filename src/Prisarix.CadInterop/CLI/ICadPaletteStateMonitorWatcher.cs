/*
 * Callback contract that receives a new width and height through OnSizeChanged.
 */
namespace Prisarix.CadInterop.CLI
{
    internal interface ICadPaletteStateMonitorWatcher
    {
        void OnSizeChanged(int width, int height);
    }
}
