/*
 * Wraps a native 3D-parts manipulator pointer for the managed IMc3DPartsManipulator. The pointer
 * must be non-null; a failed check disposes the partly built instance before the exception
 * propagates.
 */
using Prisarix.CadInterop.ParametricModeling;
using Prisarix.Common.Logging;
using Prisarix.CadInterop;
using Prisarix.Scaffolding;

internal unsafe class Mc3DPartsManipulatorInternal : Disposable, IMc3DPartsManipulator
{
    private Native.IMc3DPartsManipulator *m_mc3DPartsManipulator;

    internal Mc3DPartsManipulatorInternal(Native.IMc3DPartsManipulator *mc3DPartsManipulator)
    {
        this.m_mc3DPartsManipulator = mc3DPartsManipulator;
        var constructed = false;
        try
        {
            Guard.ThrowIf.Argument.IsNullPointer(mc3DPartsManipulator, "mc3DPartsManipulator");
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Dispose(true);
        }
    }
}
