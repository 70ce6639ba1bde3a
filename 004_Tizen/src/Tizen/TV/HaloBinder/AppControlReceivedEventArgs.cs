/*
 * Carries the two raw pointers from the native reset callback. Only the bundle pointer is exposed,
 * and the data pointer is stored but never read.
 */
namespace Tizen.TV.HaloBinder
{
using System;

	public class AppControlReceivedEventArgs : EventArgs
	{
		private IntPtr data;
		private IntPtr bundle_data;

		public IntPtr Bundle
		{
			get {
				return bundle_data;
			}
		}

		public AppControlReceivedEventArgs(IntPtr bundle_data, IntPtr data)
		{
			this.data = data;
			this.bundle_data = bundle_data;
		}
	}
}
