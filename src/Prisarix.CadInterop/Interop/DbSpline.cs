/*
 * Wraps a native spline as a curve object, keeping its raw unmanaged pointer.
 */
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.Interop
{
    internal sealed class DbSpline : DbCurve, IDbSplineInternal
	{
        #region DbSpline Members
        private unsafe Native.IDbSpline *m_spline;
		#endregion
	}
}
