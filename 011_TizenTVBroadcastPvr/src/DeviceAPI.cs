using System.Runtime.InteropServices;
using Tizen.TV.Broadcast.Pvr.Types;

namespace Tizen.TV.Broadcast.Pvr
{
    public class DeviceAPI
    {
        static DeviceAPI instance = null ;
        static object looker = new object();
        private DeviceAPI() { }
        public static DeviceAPI GetInstance() {
            if(instance == null) {
                lock (looker) {
                    if(instance == null) {
                        instance = new DeviceAPI();
                        return instance;
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Sets default record device.
        /// </summary>
        /// <param name="devHandle">To set device.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int SetDefaultRecDevice(int devHandle)
        {
            return PvrServiceCTypeAPI.svc_pvr_set_default_rec_device(devHandle);
        }

        /// <summary>
        /// Gets the default record Handle.
        /// </summary>
        /// <param name="devHandle">The Device Handle in default record devices.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetDefaultRecDevice( ref int devHandle)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_default_rec_device(ref devHandle);
        }

        /// <summary>
        /// Gets the potential recording deviceinfo.
        /// </summary>
        /// <param name="devHandle">The Device Handle in potential record devices.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetPotentialRecDev(ref int devHandle)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_potential_rec_dev(ref devHandle);
        }

        /// <summary>
        /// Gets next default record device.
        /// </summary>
        /// <param name="devHandle">For the next recording device.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetNextDefaultRecordDevice(ref int devHandle)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_next_def_rec_dev(ref devHandle);
        }

        /// <summary>
        /// Gets the deviceInfo list.
        /// </summary>
        /// <param name="deviceHandleList">The deviceInfo list.</param>
        /// <param name="numOfItem">Number of device item .</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetDeviceList([Out] int[] deviceHandleList, ref int numOfItem)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_device_list(deviceHandleList, deviceHandleList.Length, ref numOfItem);
        }

        /// <summary>
        /// Gets the recording deviceInfo.
        /// </summary>
        /// <param name="deviceHandleList">device info list.</param>
        /// <param name="numOfItem">Number of devices.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetRecDeviceList([Out] int[] deviceHandleList, ref int numOfItem)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_rec_device_list(deviceHandleList, deviceHandleList.Length, ref numOfItem);
        }

        /// <summary>
        /// Gets the device info by device handle.
        /// </summary>
        /// <param name="devHandle">Device Client Handle.</param>
        /// <param name="devInfo">DeviceInfo.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetDeviceInfo(int devHandle , ref PsDeviceInfo devInfo)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_device_info(devHandle, ref devInfo);
        }

        /// <summary>
        /// Gets the device's Total. 
        /// </summary>
        /// <param name="devTotal">device Total.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetDevTotal(ref int devTotal)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_dev_total(ref devTotal);
        }

        /// <summary>
        /// Gets the recording device's Total.
        /// </summary>
        /// <param name="recDevTotal">recording device Total.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetRecDevTotal(ref int recDevTotal)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_rec_dev_total(ref recDevTotal);
        }

        /// <summary>
        /// Gets the default recording device's name.
        /// </summary>
        /// <param name="devName">recording device name.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetDefaultRecDevName(System.Text.StringBuilder devName)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_default_rec_dev_name(devName);
        }

        /// <summary>
        /// Gets the recording device name.
        /// </summary>
        /// <param name="deviceKey">device's deviceKey.</param>
        /// <param name="devName">recording device name.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetRecDevName(int deviceKey, System.Text.StringBuilder devName)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_rec_dev_name(deviceKey , devName);
        }

        /// <summary>
        /// Gets the recording product name.
        /// </summary>
        /// <param name="mntPath">recording device's mntPath.</param>
        /// <param name="productName">recording product name.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetRecProductName(string mntPath, System.Text.StringBuilder productName)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_rec_product_name(mntPath , productName);
        }

        /// <summary>
        /// Gets the recording device capacity.
        /// </summary>
        /// <param name="totalSize">Get total_size in recording device.</param>
        /// <param name="availSize">Get avail_size in recording device.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetRecDevCapacity(ref long totalSize, ref long availSize)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_rec_dev_capacity(ref totalSize, ref availSize);
        }

        /// <summary>
        /// Checks whether is recording possible.
        /// </summary>
        /// <param name="result"> The result to recording device.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsExistRecDevice(ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_exist_rec_device(ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Checks whether is device available.
        /// </summary>
        /// <param name="result"> The result to recording device.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsAvailableDevice(ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_available_device(ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }
    }
}
