/*
 * Connects the native application framework's lifecycle notifications to managed delegates: init,
 * pause, resume, terminate, low memory, language change and reset. The constructor wraps each
 * private bridge method in a native delegate kept in a field. It then registers all seven with the
 * native side, using the lifecycle enum value as the event kind. When native code fires an event,
 * the bridge checks the matching public field and forwards the data pointer, or drops the event if
 * nothing is assigned. ReleaseHandle unregisters the same delegate instances, clears the fields
 * and drops the native reference.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    internal class AppManagerHandle : BaseHandle
    {
        /// <summary>
        /// Native delegates handed to the framework. They are held in fields so they are not
        /// collected while registered, and passed again on unregister so the same instances are
        /// removed.
        /// </summary>
        private NativeAppFWManagerCallback initCallback;

        private NativeAppFWManagerResetCallback resetCallback;

        private NativeAppFWManagerCallback pauseCallback;

        private NativeAppFWManagerCallback resumeCallback;

        private NativeAppFWManagerCallback terminateCallback;

        private NativeAppFWManagerCallback langChangedCallback;

        private NativeAppFWManagerCallback memoryLowCallback;

        /// <summary>
        /// Public hooks assigned by the owning code; each bridge reads its field at call time, so a
        /// hook can be set or replaced after registration.
        /// </summary>
        public NativeAppFWManagerCallback NativeInit;

        public NativeAppFWManagerCallback NativePause;

        public NativeAppFWManagerCallback NativeResume;

        public NativeAppFWManagerCallback NativeTerminate;

        public NativeAppFWManagerCallback NativeMemoryLow;

        public NativeAppFWManagerCallback NativeLangChanged;

        public NativeAppFWManagerResetCallback NativeReset;


        public AppManagerHandle(IntPtr cPtr) : base(cPtr)
        {
            initCallback = new NativeAppFWManagerCallback(NativeAppMgrInitCallback);
            pauseCallback = new NativeAppFWManagerCallback(NativeAppMgrPauseCallback);
            resumeCallback = new NativeAppFWManagerCallback(NativeAppMgrResumeCallback);
            terminateCallback = new NativeAppFWManagerCallback(NativeAppMgrTerminateCallback);
            memoryLowCallback = new NativeAppFWManagerCallback(NativeAppMgrMemoryLowCallback);
            langChangedCallback = new NativeAppFWManagerCallback(NativeAppMgrLangChangedCallback);
            resetCallback = new NativeAppFWManagerResetCallback(NativeAppMgrResetCallback);


            // Each registration pairs one delegate with one lifecycle kind; reset uses a separate
            // register call whose delegate type also takes a bundle_args pointer.
            AppManagerInterop.native_appfw_callback_register(this, initCallback, (int)AppEventLifecycle.AppInitCallback);
            AppManagerInterop.native_appfw_callback_register(this, pauseCallback, (int)AppEventLifecycle.AppPauseCallback);
            AppManagerInterop.native_appfw_callback_register(this, resumeCallback, (int)AppEventLifecycle.AppResumeCallback);
            AppManagerInterop.native_appfw_callback_register(this, terminateCallback, (int)AppEventLifecycle.AppTerminateCallback);
            AppManagerInterop.native_appfw_callback_register(this, memoryLowCallback, (int)AppEventLifecycle.AppMemoryLowCallback);
            AppManagerInterop.native_appfw_callback_register(this, langChangedCallback, (int)AppEventLifecycle.AppLanguageChangedCallback);

            AppManagerInterop.native_appfw_reset_callback_register(this, resetCallback);
        }

        /// <summary>
        /// Like the other bridges, returns silently when no managed hook is assigned.
        /// </summary>
        private void NativeAppMgrInitCallback(IntPtr data)
        {
            if (NativeInit == null)
            {
                return;
            }

            NativeInit(data);
        }

        /// <summary>
        /// Forwards both the bundle_args pointer and the user data pointer unchanged.
        /// </summary>
        private void NativeAppMgrResetCallback(System.IntPtr bundle_args, IntPtr data)
        {
            if (NativeReset == null)
            {
                return;
            }

            NativeReset(bundle_args, data);
        }

        private void NativeAppMgrPauseCallback(IntPtr data)
        {
            if (NativePause == null)
            {
                return;
            }

            NativePause(data);
        }

        private void NativeAppMgrResumeCallback(IntPtr data)
        {
            if (NativeResume == null)
            {
                return;
            }

            NativeResume(data);
        }

        private void NativeAppMgrTerminateCallback(IntPtr data)
        {
            if (NativeTerminate == null)
            {
                return;
            }

            NativeTerminate(data);
        }

        private void NativeAppMgrLangChangedCallback(IntPtr data)
        {
            if (NativeLangChanged == null)
            {
                return;
            }

            NativeLangChanged(data);
        }

        private void NativeAppMgrMemoryLowCallback(IntPtr data)
        {
            if (NativeMemoryLow == null)
            {
                return;
            }

            NativeMemoryLow(data);
        }

        protected override bool ReleaseHandle()
        {
            // Unregisters with the same delegate instances used in the constructor, before the
            // fields are cleared and before the unref.
            AppManagerInterop.native_appfw_callback_unregister(handle, initCallback, (int)AppEventLifecycle.AppInitCallback);
            AppManagerInterop.native_appfw_callback_unregister(handle, pauseCallback, (int)AppEventLifecycle.AppPauseCallback);
            AppManagerInterop.native_appfw_callback_unregister(handle, resumeCallback, (int)AppEventLifecycle.AppResumeCallback);
            AppManagerInterop.native_appfw_callback_unregister(handle, terminateCallback, (int)AppEventLifecycle.AppTerminateCallback);
            AppManagerInterop.native_appfw_callback_unregister(handle, memoryLowCallback, (int)AppEventLifecycle.AppMemoryLowCallback);
            AppManagerInterop.native_appfw_callback_unregister(handle, langChangedCallback, (int)AppEventLifecycle.AppLanguageChangedCallback);

            AppManagerInterop.native_appfw_reset_callback_unregister(handle, resetCallback);

            // Clearing the fields lets the delegates be collected once native code no longer holds
            // them.
            initCallback = null;
            pauseCallback = null;
            resumeCallback = null;
            terminateCallback = null;
            memoryLowCallback = null;
            langChangedCallback = null;
            resetCallback = null;

            GlibInterop.native_g_object_unref(handle);

            base.ReleaseHandle();

            return true;
        }
    }
}
