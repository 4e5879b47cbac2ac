/*
 * Defines two 4-byte native structs whose static helpers copy or release values through raw
 * pointers.
 */
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace ATL
{
	[NativeCppClass, MiscellaneousBits(64), StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ObjectHandle
	{
		public static unsafe void CopyFrom(ObjectHandle* target, ObjectHandle* source)
		{
			Module1.akq(target, source);
		}
		public static unsafe void Release(ObjectHandle* target)
		{
			Module1.akr(target);
		}
	}
}
[NativeCppClass, MiscellaneousBits(64), StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SharedString
{
	public static unsafe void CopyFrom(SharedString* target, SharedString* source)
	{
		int address = *(int*)source;
		*(int*)target = address;
		// The target now holds the same 4-byte value as the source, so the int 16 bytes below that
		// address is atomically incremented once for each copy made.
		Module1.OdInterlockedIncrement(address - 16);
	}
}
