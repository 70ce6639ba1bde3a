/*
 * Static helpers that allocate and free memory through the GLib interop calls, including copying a
 * string into g_malloc'd memory.
 */
namespace Tizen.TV.HaloBinder
{
using System;
using System.Text;
using System.Runtime.InteropServices;

	public class Marshaller
	{
		private Marshaller()
		{
		}
		public static void Free(IntPtr ptr)
		{
			GlibInterop.native_g_free(ptr);
		}
		public static void Free(IntPtr[] ptrs)
		{
		// A null array is ignored; each entry of a non-null array is freed in turn.
		if (ptrs == null)
		{
		return;
		}
			for (int i = 0; i < ptrs.Length; i++)
			{
				GlibInterop.native_g_free(ptrs[i]);
			}
		}

		public static IntPtr StringToPtrGStrdup(string str)
		{
			// A null string maps to IntPtr.Zero with no allocation.
			if (str == null)
			{
				return IntPtr.Zero;
			}
			byte[] strbuf = Encoding.UTF8.GetBytes(str);
			// One extra byte is allocated for the terminator. "ab" takes 3 bytes: 'a', 'b', 0.
			IntPtr mem = GlibInterop.native_g_malloc((UIntPtr)(strbuf.Length + 1));

			Marshal.Copy(strbuf, 0, mem, strbuf.Length);

			// Mark the end of the string
			Marshal.WriteByte(mem, strbuf.Length, 0);

			return mem;
		}
		
		public static IntPtr Malloc(ulong size)
		{
			return GlibInterop.native_g_malloc((UIntPtr)size);
		}
	}
}
