/*
 * A 32-byte native class without readable members, aligned by a long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Native;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct FullSubentPath
{
    private long _alignment;
}
