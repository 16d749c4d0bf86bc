/*
 * Base for the draw wrappers. At construction it wraps the native sub-entity traits and context
 * pointers in managed objects, and it disposes those wrappers along with itself.
 */
using System;
using System.Runtime.CompilerServices;

using Prisarix.Scaffolding;

using Prisarix.CadInterop;
using Prisarix.CadInterop.Objects.Primitives;

internal class GiCommonDraw : Disposable, IGiCommonDraw
{
    #region Fields
    private IGiSubEntityTraits m_subEntityTraits;
    private IEditableGiSubEntityTraits m_subEntityTraitsInternal;
    private IGiContext m_context;
    #endregion

    #region Initialization and termination
    internal unsafe GiCommonDraw(Native.IGiSubEntityTraits* subEntityTraits, Native.IGiContext* context)
    {
        GiSubEntityTraitsInternal subEntityTraitsInternal = new GiSubEntityTraitsInternal(subEntityTraits);
        // One GiSubEntityTraitsInternal serves both fields, through its plain and editable
        // interfaces. Disposal goes through one field only, so the object is disposed once.
        m_subEntityTraits = subEntityTraitsInternal;
        m_subEntityTraitsInternal = subEntityTraitsInternal;
        m_context = new GiContext(context);
    }
    #endregion

    #region IGiCommonDraw implementation
    public virtual IGiSubEntityTraits SubEntityTraits()
    {
        ThrowIfDisposed();
        return m_subEntityTraits;
    }

    public virtual IGiContext Context()
    {
        ThrowIfDisposed();
        return m_context;
    }
    #endregion

    #region Methods
    protected override void FreeManagedResources()
    {
        // Each wrapper is disposed only if it implements IDisposable. The native pointers
        // themselves are not released here.
        IDisposable disposableSubEntityTraits = m_subEntityTraitsInternal as IDisposable;
        if (disposableSubEntityTraits != null)
        {
            disposableSubEntityTraits.Dispose();
        }

        IDisposable disposableContext = m_context as IDisposable;
        if (disposableContext != null)
        {
            disposableContext.Dispose();
        }
    }
    #endregion
}
