/*
 * Root managed wrapper for a native database object. The constructor stores the native pointer, a
 * wrapper around that pointer and the caching factory, and starts the open count at zero. Open
 * state is derived from that counter, which WasOpened raises. Last-close handling, which
 * subclasses extend and chain to, drops the database cookie.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.CustomObjects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Reactors.ObjectReactors;

namespace Prisarix.CadInterop.Interop
{
#pragma warning disable CA1001
    [SuppressMessage("Microsoft.Design", "CA1001")]
	internal class DbObject : ICadDbObject, ICadDbObjectInternal, IDbObjectController
	{
		//-------------------------------------------------------
		internal unsafe DbObject(Native.ICadDbObject *@object, 
                                 ICadDatabaseCachingFactory databaseFactory)
		{
			m_openCounter = 0;
			m_nativeObjectWrapper = new NativeObjectWrapper(@object);
			m_databaseCookie = null;
			m_object = @object;
			m_databaseFactory = databaseFactory;

			#region Argument Checking
			Guard.ThrowIf.Argument.IsNullPointer(@object, "object");
			Guard.ThrowIf.Argument.IsNull(databaseFactory, "databaseFactory");
			#endregion
		}


		#region ICadDbObject Members
		public virtual INativeObjectWrapper NativeObject
		{
			get
			{
				return m_nativeObjectWrapper;
			}
		} 
		
		public virtual bool IsOpen
		{
			// Marshals the bool as a single byte for native callers.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Zero means closed; for example, after two WasOpened calls the count is 2 and
				// this returns true.
				return (m_openCounter > 0);
			}
		}
		
		public virtual int OpenCount
		{
			get
			{
				return m_openCounter;
			}
		}

		public virtual void WasOpened()
		{
			m_openCounter++;
		}
	
		public virtual UndoRecordingCookie DisableUndoRecording()
		{
			// Each call returns a new cookie bound to this object.
			return new UndoRecordingCookie(this);
		}
		#endregion

        protected virtual void OnLastClose()
		{
			if(m_databaseCookie != null)
			{
				m_databaseCookie = null;
			}
		}

		#region Private Variables
		private int                     m_openCounter;
		private NativeObjectWrapper     m_nativeObjectWrapper;
		private CadDatabaseCookie       m_databaseCookie;
		private unsafe Native.ICadDbObject *m_object;
		private ICadDatabaseCachingFactory m_databaseFactory;
		#endregion
	}
#pragma warning restore CA1001
}
