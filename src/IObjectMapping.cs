/*
 * Declares conversions from a native IGateCadDbObject pointer to a managed ICadDbObject: one typed
 * by T, and try forms that report success.
 */
using Prisarix.CadInterop.Objects;
using System.Runtime.InteropServices;

internal interface IObjectMapping
{
    unsafe T Map<T>(IGateCadDbObject* @object) where T : ICadDbObject;

    /// <summary>
    /// U1 marshals the result as a one-byte boolean.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe bool TryMap<T>(IGateCadDbObject* @object, ref T mappedObject) where T : ICadDbObject;

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe bool TryMap(IGateCadDbObject* @object, ref ICadDbObject mappedObject);
}
