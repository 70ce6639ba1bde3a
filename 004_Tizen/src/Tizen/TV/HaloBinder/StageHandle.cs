/*
 * Stage wrapper that adds subscriptions to vconf key changes. Keys are passed to native code as
 * UTF-8 bytes together with a callback, and the same key and callback are given again to stop
 * listening.
 */
using System;
using System.Linq;
using System.Text;

namespace Tizen.TV.HaloBinder
{
    // StageHandle is indirectly from ActorHandle and we need ActorHandle EventType to hook stage event
    internal class StageHandle : ActorHandle
    {
        internal StageHandle(IntPtr cPtr) : base(cPtr) { }

        internal void AddToNative(string key, NativeVConfCallback callback)
        {
            StageInterop.native_stage_vconf_key_changed(this, Encoding.UTF8.GetBytes(key + "\0"), callback, IntPtr.Zero);
        }

        internal void RemoveFromNative(string key, NativeVConfCallback callback)
        {
            // Unsubscribing passes only the key and callback, not the stage.
            StageInterop.native_stage_vconf_ignore_key_changed(Encoding.UTF8.GetBytes(key + "\0"), callback);
        }

      protected override bool ReleaseHandle()
        {
            base.ReleaseHandle();
            return true;
        }
    }
}
