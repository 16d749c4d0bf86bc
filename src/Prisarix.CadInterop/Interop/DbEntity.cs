/*
 * Entity layer between the object wrapper and the curve wrappers: it adds a native entity pointer
 * and forwards last-close handling to the object base.
 */
using System.Diagnostics.CodeAnalysis;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.CustomObjects;
using Prisarix.CadInterop.Objects.Primitives;

namespace Prisarix.CadInterop.Interop
{
    internal class DbEntity : DbObject, ICadDbEntity, IDbEntityController
	{
		protected override void OnLastClose()
		{
			base.OnLastClose();
		}

		#region Private Members
		private unsafe Native.ICadDbEntity *m_entity;
		#endregion
	}
}
