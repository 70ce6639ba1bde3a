/*
 * Connects the native application framework to managed code through a single static AppManager.
 * Type initialization creates the native app object, initializes it and records the current thread
 * as MainThread. Every thread check in the library compares against that recorded thread. Native
 * lifecycle notifications reach private callbacks, which build event-argument objects and invoke
 * the matching public Action field if it is assigned. AppTitle is read only by BackendInitialize,
 * so it must be set before that call.
 */
using System;
using Tizen;


using System.Threading;

namespace Tizen.TV.HaloBinder
{
	public class AppManagerEventArgs : EventArgs
	{
		private IntPtr data;

		public AppManagerEventArgs(IntPtr data)
		{
			this.data = data;
		}

		public IntPtr Data
		{
			get {
				return data;
			}
		}
	}

	public class AppManagerBundleEventArgs : AppManagerEventArgs
	{
		private readonly Bundle bundle = null;

		public AppManagerBundleEventArgs(IntPtr bundle_args, IntPtr data) : base(data)
		{
			// A zero pointer leaves Bundle null instead of wrapping an empty native bundle.
			if (bundle_args != IntPtr.Zero)
			{
				bundle = new Bundle(bundle_args);
			}
		}

		public Bundle Bundle
		{
			get
			{
				return bundle;
			}
		}
	}
	
	public class LowMemoryEventArgs : EventArgs
	{
		private IntPtr data;

		public LowMemoryEventArgs(IntPtr data)
		{
			this.data = data;
		}
	}

	public class LangChangedEventArgs : EventArgs
	{
		private IntPtr data;

		public LangChangedEventArgs(IntPtr data)
		{
			this.data = data;
		}
	}
	
    public class AppManager : Base
	{
		/// <summary>
		/// These are plain delegate fields, not events. Assigning with = replaces any earlier
		/// handler, and an unassigned field means the notification is ignored.
		/// </summary>
		public Action<AppManagerEventArgs> Init;
		public Action<AppManagerEventArgs> Pause;
		public Action<AppManagerEventArgs> Resume;
		public Action<AppManagerEventArgs> Terminate;
		public Action<LowMemoryEventArgs> MemoryLow;
		public Action<LangChangedEventArgs> LangChanged;
		public Action<AppControlReceivedEventArgs> Reset;
		public string AppTitle;

		internal AppManager(IntPtr cPtr)
		{
			baseHandle = new AppManagerHandle(cPtr);
			// Whichever thread causes this constructor to run becomes the main thread for every
			// ThrowIfNotCurrent check.
			MainThread.Instance.ThreadID  = Thread.CurrentThread.ManagedThreadId;
		}


		private AppManager(): this(AppManagerInterop.native_appfw_new())
		{
			// Native initialization happens before any lifecycle callback is subscribed.
			AppManagerInterop.native_appfw_initialize(baseHandle); ;
		
			AppManagerHandle baseThandle = baseHandle as AppManagerHandle;
			
			//Registering the corresponding event implementations.
			baseThandle.NativeInit += AppMgrInitCallback;
			baseThandle.NativeReset += AppMgrResetCallback;
			baseThandle.NativePause += AppMgrPauseCallback;
			baseThandle.NativeResume += AppMgrResumeCallback;
			baseThandle.NativeTerminate += AppMgrTerminateCallback;
			baseThandle.NativeMemoryLow += AppMgrMemoryLowCallback;
			baseThandle.NativeLangChanged += AppMgrLangChangedCallback;
		}
		
		public static AppManager Instance
		{
			get
			{
				return instance;
			}
		}
		
		/// <summary>
		/// Created once by the static initializer the first time the type is used, which also fixes
		/// the main thread.
		/// </summary>
		private static readonly AppManager instance = new AppManager();

		private void AppMgrInitCallback(IntPtr data)
		{
		// Every lifecycle callback returns early once isDisposing is set.
		if(isDisposing)
			return;
			if(Init != null)
			{
				Init(new AppManagerEventArgs(data));
			}
		}

		private void AppMgrResetCallback(IntPtr bundle_args, IntPtr data)
		{
		if(isDisposing)
			return;
			if(Reset != null)
			{
				// Reset receives the raw bundle pointer, not an AppManagerBundleEventArgs wrapper.
				Reset(new AppControlReceivedEventArgs(bundle_args, data));
			}
		}

		private void AppMgrPauseCallback(IntPtr data)
		{
		if(isDisposing)
			return;
			if(Pause != null)
			{
				Pause(new AppManagerEventArgs(data));
			}
		}

		private void AppMgrResumeCallback(IntPtr data)
		{
		if(isDisposing)
			return;
			if(Resume != null)
			{
				Resume(new AppManagerEventArgs(data));
			}
		}

		private void AppMgrTerminateCallback(IntPtr data)
		{
		if(isDisposing)
			return;
			if(Terminate != null)
			{
				Terminate(new AppManagerEventArgs(data));
			}
		}

		private void AppMgrLangChangedCallback(IntPtr data)
		{
		if(isDisposing)
			return;
			if(LangChanged != null)
			{
				LangChanged(new LangChangedEventArgs(data));
			}
		}

		private void AppMgrMemoryLowCallback(IntPtr data)
		{
		if(isDisposing)
			return;
			if(MemoryLow != null)
			{
				MemoryLow(new LowMemoryEventArgs(data));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;
					// Unsubscribes exactly the seven callbacks the private constructor added.
					AppManagerHandle baseThandle = baseHandle as AppManagerHandle;	
			baseThandle.NativeInit -= AppMgrInitCallback;
			baseThandle.NativeReset -= AppMgrResetCallback;
			baseThandle.NativePause -= AppMgrPauseCallback;
			baseThandle.NativeResume -= AppMgrResumeCallback;
			baseThandle.NativeTerminate -= AppMgrTerminateCallback;
			baseThandle.NativeMemoryLow -= AppMgrMemoryLowCallback;
			baseThandle.NativeLangChanged -= AppMgrLangChangedCallback;
			base.Dispose(disposing);
		}

		public bool BackendInitialize() {
			bool ret = false; 
			string appTitle = AppTitle ?? string.Empty;

			// The buffer is the UTF-8 byte count plus one, and the extra byte stays zero as a
			// terminator. "TV" gives a 3-byte buffer; a null AppTitle gives a single zero byte.
			byte[] appTitleUTF8 = new byte[System.Text.Encoding.UTF8.GetBytes(appTitle).Length + 1];
            System.Text.Encoding.UTF8.GetBytes(appTitle, 0, appTitle.Length, appTitleUTF8, 0);

			ret = AppManagerInterop.native_appfw_backend_initialize(baseHandle, appTitleUTF8);
			appTitleUTF8 = null;
			return ret; 
		}

		public void Start(string[] args)
        {
			// Argv prepends the program name, so argc is args.Length + 1. Two arguments give argc
			// 3.
			IntPtr nativeArgv = new Argv(args).Handle;
            AppManagerInterop.native_appfw_start(baseHandle, args.Length + 1, nativeArgv);
        }

		public static uint AddIdle(NativeAppFWManagerThreadIdleCallback callback, IntPtr data)
		{
			// Static, so it can register an idle callback without touching the singleton's handle.
			return AppManagerInterop.native_appfw_add_thread_idle(callback, data);
        }
	}
}
