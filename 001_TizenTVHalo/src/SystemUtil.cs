/*
 * Declares native calls that create an argument bundle, add string key/value pairs to it, free it,
 * and launch another app by its ID with such a bundle, which is passed as an IntPtr handle.
 */
using System;
using System.Runtime.InteropServices;
using Tizen;
using Tizen.Applications;

namespace Tizen.TV.Halo
{
	public class SystemUtil
	{
		[DllImport("/usr/lib/libbundle.so.0.1.22", EntryPoint = "bundle_create")]
		public static extern IntPtr bundle_create();

		[DllImport("/usr/lib/libbundle.so.0.1.22", EntryPoint = "bundle_free")]
		public static extern void bundle_free(IntPtr bundle);

		[DllImport("/usr/lib/libbundle.so.0.1.22", EntryPoint = "bundle_add_str")]
		public static extern void bundle_add_str(IntPtr bundle , string key, string value);

		[DllImport("/usr/lib/libaul.so.0.1.0", EntryPoint="aul_launch_app")]
		public static extern void aul_launch_app(string appId, IntPtr bundle);
	}
}
