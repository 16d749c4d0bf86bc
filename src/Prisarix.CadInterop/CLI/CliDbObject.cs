/*
 * Wraps a native database object pointer and counts how often it is open. Each open is reported
 * through WasOpened and each close goes through Close, which also closes the native object; when
 * the count returns to zero, the virtual OnLastClose hook runs, and derived wrappers chain back to
 * it.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Win32.SafeHandles;
using Prisarix.CadInterop.CInterop;
using Prisarix.CadInterop.CrossPlatform;
using Prisarix.CadInterop.Objects;
using Prisarix.CadInterop.Objects.CustomObjects;
using Prisarix.CadInterop.Objects.Primitives;
using Prisarix.CadInterop.Reactors.ObjectReactors;

namespace Prisarix.CadInterop.CLI;

[SuppressMessage("Microsoft.Design", "CA1001")]
internal class CliDbObject : ICadDbObject, ICadDbObjectInternal, IDbObjectController
{
    private NativeObjectWrapper m_nativeObjectWrapper;

    private CadDatabaseCookie    m_databaseCookie;
    private int                  m_openCounter;
    private unsafe IGateCadDbObject* m_object;

    private readonly ICadDatabaseCachingFactory m_databaseFactory;

    internal unsafe CliDbObject(IGateCadDbObject* @object, ICadDatabaseCachingFactory databaseFactory)
    {
        m_openCounter = 0;
        m_nativeObjectWrapper = new NativeObjectWrapper(@object);
        m_databaseCookie = null;
        m_object = @object;
        m_databaseFactory = databaseFactory;

        Guard.ThrowIf.Argument.IsNullPointer(@object, nameof(@object));
        Guard.ThrowIf.Argument.IsNull(databaseFactory, nameof(databaseFactory));
    }

    public virtual INativeObjectWrapper NativeObject => m_nativeObjectWrapper;

    public virtual bool IsOpen => m_openCounter > 0;

    public virtual int OpenCount => m_openCounter;

    public virtual void WasOpened()
    {
        m_openCounter++;
    }

    public virtual unsafe void Close()
    {
        // A failed native close throws before the counter changes, so the count only drops for
        // closes the native side accepted.
        Throw.IfFail(global::Module1.IGateCadDbObject_Close(m_object));

        // Example: two WasOpened calls give 2; the first Close leaves 1, and the second reaches 0
        // and runs OnLastClose. An extra Close takes the count negative and skips the hook.
        if (--m_openCounter == 0)
        {
            OnLastClose();
        }
    }

    public virtual UndoRecordingCookie DisableUndoRecording()
    {
        return new UndoRecordingCookie(this);
    }

    // PROTECTED METHODS

    protected virtual void OnLastClose()
    {
        // Reset the temporary data
        if (m_databaseCookie is not null)
        {
            m_databaseCookie = null;
        }
    }
}
