/*
 * Builds a native argv array from managed strings. Each string becomes a separate g_malloc'd,
 * NUL-terminated UTF-8 copy, and the pointers are written in order into one g_malloc'd block
 * exposed by Handle. The one-argument constructor first prepends the process's first command-line
 * argument as the program name. The finalizer frees every string and then the block.
 */
namespace Tizen.TV.HaloBinder
{
using System;
using System.Runtime.InteropServices;

	public class Argv
	{
		private IntPtr[] arg_ptrs;
		private IntPtr handle;
		public Argv(string[] args) : this(args, true)
		{
		}
		bool add_progname = false;
		public Argv(string[] args, bool add_program_name)
		{
			add_progname = add_program_name;
			if (add_progname)
			{
				string[] argvPlusProgname = new string[args.Length + 1];
				argvPlusProgname[0] = Environment.GetCommandLineArgs()[0];
				args.CopyTo(argvPlusProgname, 1);
				args = argvPlusProgname;
			}
			int i;
			arg_ptrs = new IntPtr[args.Length];
			for (i = 0 ; i < args.Length; i++)
			{
				arg_ptrs[i] = Marshaller.StringToPtrGStrdup(args[i]);
			}

			// The block holds exactly one pointer per argument and has no trailing null entry.
			// Three arguments on a 64-bit process take 24 bytes.
			handle = Marshaller.Malloc((ulong)(IntPtr.Size * args.Length));

			for (i = 0 ; i < args.Length; i++)
			{
				Marshal.WriteIntPtr(handle, i * IntPtr.Size, arg_ptrs[i]);
			}
		}
		~Argv()
		{
			Marshaller.Free(arg_ptrs);
			Marshaller.Free(handle);
		}
		public IntPtr Handle
		{
			get 
			{
				return handle;
			}
		}
	}
}
