// Stand-in for the native CAD API and the bridge's native classes: the global Module1 of
// the C++/CLI build. Each native function is Module1.<NativeType>_<Method>(self, ...) over
// the in-memory CAD of stubs/StandInCad; this part holds the memory functions.
using System.Runtime.InteropServices;

internal static unsafe partial class Module1
{
    internal static void* @new(ulong size)
    {
        return NativeMemory.AllocZeroed((nuint)size);
    }

    internal static void delete(void* block, ulong size)
    {
        if (block == null)
        {
            return;
        }
        nint handle = *(nint*)block;
        if (handle != 0)
        {
            GCHandle.FromIntPtr(handle).Free();
        }
        NativeMemory.Free(block);
    }

    internal static uint GetLastError()
    {
        return (uint)Marshal.GetLastSystemError();
    }

    /// <summary>Makes a block stand for a managed object of the stand-in.</summary>
    internal static void Attach(void* block, object target)
    {
        *(nint*)block = GCHandle.ToIntPtr(GCHandle.Alloc(target));
    }

    /// <summary>Makes a block of a native class stand for a managed object of the stand-in, and gives it back.</summary>
    internal static T* Attach<T>(T* block, object target) where T : unmanaged
    {
        Attach((void*)block, target);
        return block;
    }

    /// <summary>The stand-in object behind a native pointer.</summary>
    internal static T Get<T>(void* block) where T : class
    {
        return block == null ? null : GCHandleHelper.FromGCHandlePtr<T>(*(long*)block);
    }
}
