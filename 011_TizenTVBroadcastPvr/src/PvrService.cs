/*
 * Initializes the native PVR service when constructed and destroys it when finalized. Static
 * getters hand out the shared DeviceAPI, PvrAPI, SignalAPI and UtilAPI singletons.
 */
namespace Tizen.TV.Broadcast.Pvr
{
    public class PvrService
    {
        public PvrService()
        {
            PvrServiceCTypeAPI.svc_pvr_service_init();
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the object, so the native destroy call
        /// has no fixed timing.
        /// </summary>
        ~PvrService()
        {
            PvrServiceCTypeAPI.svc_pvr_service_destroy();
        }

        public static DeviceAPI GetDeviceAPIInstance()
        {
            return DeviceAPI.GetInstance();
        }

        public static PvrAPI GetPvrAPIInstance()
        {
            return PvrAPI.GetInstance();
        }

        public static SignalAPI GetSignalAPIInstance()
        {
            return SignalAPI.GetInstance();
        }

        public static UtilAPI GetUtilAPIInstance()
        {
            return UtilAPI.GetInstance();
        }
    }
}
