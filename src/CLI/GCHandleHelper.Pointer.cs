/*
 * Recovers the object a GCHandle pointer refers to and casts it to T, which throws
 * InvalidCastException when the target is of another type.
 */
using System;
using System.Runtime.InteropServices;

internal static partial class GCHandleHelper
{
    internal static T FromGCHandlePtr<T>(IntPtr handlePtr) where T : class
    {
        return (T)GCHandle.FromIntPtr(handlePtr).Target;
    }
}
