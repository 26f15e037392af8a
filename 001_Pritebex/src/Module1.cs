using System;
using System.Runtime.InteropServices;

/// <summary>
/// The module's global functions, as a C++/CLI module holds them. The wlanapi functions are in
/// the other part of this class.
/// </summary>
internal static unsafe partial class Module1
{
    /// <summary>
    /// Frees a buffer that the SDK allocated for its copy of a native buffer; null is ignored.
    /// </summary>
    internal static void delete(void* p)
    {
        Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>
    /// Resets the 32-byte native string block to an empty string: a 16-byte inline buffer, then
    /// the length (newSize) and the capacity of the inline buffer.
    /// </summary>
    internal static void ali(std.NativeLongBlock32* block, bool built, ulong newSize)
    {
        ulong* words = (ulong*)block;
        words[0] = 0;
        words[1] = 0;
        words[2] = newSize;
        words[3] = 15;
    }
}
