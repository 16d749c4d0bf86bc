/*
 * Adds an overload that takes the handle as a long, converts it to IntPtr and calls the IntPtr
 * overload.
 */
using System;
using System.Runtime.CompilerServices;

using Guard;

internal static partial class GCHandleHelper
{
    internal static T FromGCHandlePtr<T>(long handlePtrT) where T : class
    {
        unsafe 
        { 
            return FromGCHandlePtr<T>((IntPtr)handlePtrT);
        }
    }
}
