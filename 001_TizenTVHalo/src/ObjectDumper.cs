/*
 * Singleton that registers a native vconf callback on the stage's binder stage for one memory key.
 * When native code fires that callback, it logs a marker and raises ObjectDumpTriggered to
 * handlers held by a WeakEventManager. The static instance is created with the class, so
 * Stage.Instance must already be usable at that point.
 */
using System;
using Tizen.Applications;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    internal class ObjectDumper
    {
        private WeakEventManager weakEventManager = null;
        /// <summary>
        /// Kept in a field so the delegate passed to native code stays reachable.
        /// </summary>
        private NativeVConfCallback objectDumperCallback = null;
        private readonly string dbKey = "memory/uifw/volt_objectdump";
        public static readonly ObjectDumper instance = new ObjectDumper();

        private ObjectDumper()
        {
            objectDumperCallback = NativeObjectDumperCallback;
            Stage.Instance.BinderStage.AddVConf(dbKey, objectDumperCallback);
        }

        public static ObjectDumper Instance
        {
            get { return instance; }
        }

        public event EventHandler ObjectDumpTriggered
        {
            add
            {
                WeakEventManager.AddEventHandler("ObjectDumpTriggered", value);
            }
            remove
            {
                WeakEventManager.RemoveEventHandler("ObjectDumpTriggered", value);
            }
        }

        private void NativeObjectDumperCallback(IntPtr data)
        {
            HaloLogger.Log("================= NaitveObjectDumpCallback!!==============");
            WeakEventManager.HandleEvent(this, null, "ObjectDumpTriggered");
        }

        /// <summary>
        /// Creates the weak event manager on first use. Both subscription and the native callback
        /// go through it.
        /// </summary>
        private WeakEventManager WeakEventManager
        {
            get
            {
                if (weakEventManager == null)
                {
                    weakEventManager = new WeakEventManager();
                }
                return weakEventManager;
            }
        }
    }
}
