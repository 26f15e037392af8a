/*
 * A 32-byte opaque block whose InitializeBlock passes its address to Module1.ResetStringBlock with
 * the fixed arguments true and 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass, UnsafeValueType]
	internal struct NativeLongBlock32
	{
		private long	data;
		// Methods
		[SpecialName]
		public unsafe static void InitializeBlock(NativeLongBlock32* block)
		{
			Module1.ResetStringBlock(block, true, 0UL);
		}
	}
}
