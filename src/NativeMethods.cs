/*
 * Declares the native library's startup, cleanup and error entry points, and frees unmanaged
 * buffers with the allocator that made them.
 */
using System.Runtime.InteropServices;

namespace Rentatia
{
	internal static class NativeMethods
	{
		private const string Library = "mcapi";

		[DllImport(Library)]
		unsafe internal static extern int McStartup(sbyte* configurationFile, int startWinSock);

		[DllImport(Library)]
		internal static extern void McCleanup();

		[DllImport(Library)]
		unsafe internal static extern int* __mc_errno_location();

		[DllImport(Library)]
		unsafe internal static extern sbyte* McErrorStr(int errorNumber);

		// Frees what ClientApi._StringToByteArray allocates.
		unsafe internal static void FreeMemory(void* memory)
		{
			// FreeHGlobal pairs with the AllocHGlobal in _StringToByteArray, so buffers from there
			// must be released here and not by another free call.
			Marshal.FreeHGlobal((nint)memory);
		}
	}
}
