/*
 * Singleton that stores the managed thread ID AppManager records. IsCurrent compares it with the
 * calling thread, and ThrowIfNotCurrent throws with both IDs in the message. Until it is set the
 * ID is 0, which no managed thread has, so every check fails.
 */
using System;
using System.Threading;
using System.Diagnostics;
namespace Tizen.TV.HaloBinder
{
	internal class MainThread
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int threadId;

		private MainThread()
		{
		}

		public int ThreadID
		{
			get
			{
				return threadId;
			}

			set
			{
				threadId = value;
			}
		}

		public static MainThread Instance
		{
			get
			{
				return mainThreadInfo;
			}
		}

		public bool IsCurrent
		{
			get
			{
				return ThreadID == Thread.CurrentThread.ManagedThreadId;
			}
		}

		public void ThrowIfNotCurrent()
		{
			if (!IsCurrent)
				throw new InvalidOperationException(
	"Binder API called from separate thread (ThreadID : " + Thread.CurrentThread.ManagedThreadId +")." +
	" All APIs must be called from MainThread (ThreadID: " + ThreadID + ").");
		}

		static readonly MainThread mainThreadInfo = new MainThread();
	}
}
