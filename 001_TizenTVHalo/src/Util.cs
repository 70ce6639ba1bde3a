/*
 * Queues managed callbacks on the native application idle loop. Each callback is wrapped in a
 * native delegate and stored in a static map, which keeps it reachable. Its integer key is passed
 * to the native side as the data pointer, and the wrapper gets that key back as p. When the user
 * callback returns 0, the wrapper drops its map entry.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    public class Util
    {
        public Util()
        {
        }

        private static readonly Dictionary<int, NativeAppFWManagerThreadIdleCallback> callbackMap = new Dictionary<int, NativeAppFWManagerThreadIdleCallback>();
        private static int index = 0;

        public static void AddIdleCallback(Func<object, int> callback, object data)
        {
            NativeAppFWManagerThreadIdleCallback nativeCallback = (IntPtr p) => {
                int ret = 0;
                HaloLogger.Log("Invoke callback .");
                ret = callback(data);
                HaloLogger.Log("Invoke callback done.");
                if (ret == 0)
                {
                    int key = p.ToInt32();
                    callbackMap.Remove(key);
                    HaloLogger.Log(string.Format("Remove callback[{0}]", key));
                }
                return ret;
            };
            // Takes the next counter value and skips any keys still in use by earlier callbacks
            // that have not returned 0.
            int newIndex = index++;
            long count = 0;
            while (callbackMap.ContainsKey(newIndex))
            {
                newIndex = index++;
                count++;
                if (count > 4294967295) {
                    throw new Exception("Too many callback added.");
                }
            }

            callbackMap.Add(newIndex, nativeCallback);
            HaloLogger.Log(string.Format("Add callback[{0}]", newIndex));
            HaloBinder.AppManager.AddIdle(nativeCallback, (IntPtr)newIndex);
        }
    }
}
