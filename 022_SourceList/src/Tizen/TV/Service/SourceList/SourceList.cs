using base_interop = global::Interop;
using Tizen;
using Log = Tizen.Log;
using Newtonsoft.Json;
using static Interop.SourceAPI;
using System;
using System.Collections.Generic;
using System.Security;
using System.Diagnostics.CodeAnalysis;

namespace Tizen.TV.Service.SourceList
{
    /// <summary>
    /// The DeviceType enumeration of supportive source device.
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// Reserved value for error detection (or exceptional state)
        /// </summary>
        Undefined,
        /// <summary>
        /// Device type is VCR
        /// </summary>
        VCR,
        /// <summary>
        /// Device type is DVD
        /// </summary>
        DVD,
        /// <summary>
        /// Device type is CableSTB
        /// </summary>
        CableSTB,
        /// <summary>
        /// Device type is SatiSTB
        /// </summary>
        SatiSTB,
        /// <summary>
        /// Device type is PVRSTB
        /// </summary>
        PVRSTB,
        /// <summary>
        /// Device type is AVRCV
        /// </summary>
        AVRCV,
        /// <summary>
        /// Device type is Game
        /// </summary>
        Game,
        /// <summary>
        /// Device type is Cam
        /// </summary>
        Cam,
        /// <summary>
        /// Device type is PC
        /// </summary>
        PC,
        /// <summary>
        /// Device type is DVI
        /// </summary>
        DVI,
        /// <summary>
        /// Device type is DVIPC
        /// </summary>
        DVIPC,
        /// <summary>
        /// Device type is DVIDevices
        /// </summary>
        DVIDevices,
        /// <summary>
        /// Device type is TV
        /// </summary>
        TV,
        /// <summary>
        /// Device type is IPTV
        /// </summary>
        IPTV,
        /// <summary>
        /// Device type is BluRay
        /// </summary>
        BluRay,
        /// <summary>
        /// Device type is HDDVD
        /// </summary>
        HDDVD,
        /// <summary>
        /// Device type is DigitalMediaAdapter
        /// </summary>
        DigitalMediaAdapter,
        /// <summary>
        /// Device type is MagicInfo
        /// </summary>
        MagicInfo,
        /// <summary>
        /// Device type is DisplayPort
        /// </summary>
        DisplayPort,
        /// <summary>
        /// Device type is OPS
        /// </summary>
        OPS,
        /// <summary>
        /// Device type is HDBT
        /// </summary>
        HDBT,
        /// <summary>
        /// Device type is DiscPlayer
        /// </summary>
        DiscPlayer,
        /// <summary>
        /// Device type is STB
        /// </summary>
        STB = 50,
        /// <summary>
        /// Device type is BDDVR
        /// </summary>
        BDDVR,
        /// <summary>
        /// Device type is HTS
        /// </summary>
        HTS,
        /// <summary>
        /// Device type is OTT
        /// </summary>
        OTT,
        /// <summary>
        /// Device type is Other
        /// </summary>
        Other,
    }

    /// <summary>
    /// The SourceType enumeration of supportive device.
    /// </summary>
    public enum SourceType
    {
        /// <summary>
        /// Invalid
        /// </summary>
        Invalid = 50,
        /// <summary>
        /// OIPF
        /// </summary>
        OIPF,
        /// <summary>
        /// ISP
        /// </summary>
        ISP,
        /// <summary>
        /// USB
        /// </summary>
        USB,
        /// <summary>
        /// PVR
        /// </summary>
        PVR,
        /// <summary>
        /// PTP
        /// </summary>
        PTP,
        /// <summary>
        /// DLNA
        /// </summary>
        DLNA,
        /// <summary>
        /// RVU
        /// </summary>
        RVU,
        /// <summary>
        /// RUI
        /// </summary>
        RUI,
        /// <summary>
        /// WIDI
        /// </summary>
        WIDI,
        /// <summary>
        /// MBRRES
        /// </summary>
        MBRRES,
        /// <summary>
        /// MagicInfo S
        /// </summary>
        MagicInfoS,
        /// <summary>
        /// Web Browser, like webkit
        /// </summary>
        WebBrowser,
        /// <summary>
        /// URL launcher, like youtube
        /// </summary>
        URLLauncher,
        /// <summary>
        /// MBRRES for BT Music Player
        /// </summary>
        BTMusicPlayer
    }

    /// <summary>
    /// The SourcePowerState enumeration of supportive device.
    /// </summary>
    public enum SourcePowerState
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown,
        /// <summary>
        /// MBRRES for Power On
        /// </summary>
        On,
        /// <summary>
        /// MBRRES for Power Off
        /// </summary>
        Off
    }

    /// <summary>
    /// The enumeration of event type supported only in callback.
    /// </summary>
    public enum SourceChangedEventType
    {
        /// <summary>
        /// invalid
        /// </summary>
        invalid = -1,
        /// <summary>
        /// changed
        /// </summary>
        changed = 0
    }

    /// <summary>
    /// The SourceListChanged callback prototype.
    /// Callback will be called when source list changed
    /// </summary>
    /// <param name="eventType">eventType[SourceChangedEventType]</param>
    /// <param name="userData">user data region</param>
    public delegate void SourceListChanged(SourceChangedEventType eventType, IntPtr userData);

    /// <summary>
    /// The SourceList class
    /// </summary>
    public class SourceList
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SourceList()
        {
        }

        /// <summary>
        /// Nofity callback when source list changed after invok this method.
        /// </summary>
        public static void NotifySourceListChanged(SourceListChanged callBack)
        {
            if (callBack == null)
            {
                Log.Info(logTag, "callBack is null!!");
                throw new ArgumentNullException("Input value is Null");
            }

            Log.Info(logTag, "register_sourcelist_changed_callback");
            registeredCallBack = callBack;
            register_sourcelist_changed_callback(callBack);
        }

        /// <summary>
        /// Ignore after invoke this method for callback when source list changed.
        /// </summary>
        public static void IgnoreSourceListChanged(SourceListChanged callBack)
        {
            if (callBack == null)
            {
                Log.Info(logTag, "callBack is null!!");
                throw new ArgumentNullException("Input value is Null");
            }

            unregister_sourcelist_changed_callback();
            registeredCallBack = null;
        }

        /// <summary>
        /// Get source list information
        /// </summary>
        /// <param name="sourceList">out parameter for list of SourceItem</param>
        public static void GetSourceList(out List<SourceItem> sourceList)
        {
            Log.Info(logTag, "GetSourceList Called!!");
            string strSourceList = get_source_list();

            if (String.IsNullOrWhiteSpace(strSourceList))
            {
                Log.Info(logTag, "GetSourceList Fail!!");
                throw new InvalidOperationException("source information is empty");
            }

            Log.Info(logTag, strSourceList);
            sourceList = JsonConvert.DeserializeObject<List<SourceItem>>(strSourceList);
            sourceList = DecodeSourceList(sourceList);
        }

        /// <summary>
        /// Get USB data with unique key from source list.
        /// </summary>
        /// <param name="uniqueKey">the unique key from source list</param>
        /// <param name="outUSBData">USBData instance for out parameter.</param>
        public static void GetUsbData(string uniqueKey, out USBData outUSBData)
        {
            Log.Info(logTag, "GetUsbData Called!!");

            if (String.IsNullOrWhiteSpace(uniqueKey))
            {
                Log.Info(logTag, "uniqueKey is empty!!");
                throw new ArgumentException("uniqueKey is empty");
            }

            string strUsbData = get_usb_data(uniqueKey);

            if (String.IsNullOrWhiteSpace(strUsbData))
            {
                Log.Info(logTag, "GetUsbData Fail!!");
                throw new InvalidOperationException("usb data is empty");
            }

            Log.Info(logTag, strUsbData);
            outUSBData = JsonConvert.DeserializeObject<USBData>(strUsbData);
        }

        /// <summary>
        /// Change the source by source type. MBR will be ignored.
        /// </summary>
        /// <param name="sourceType">the source type[Tizen.TV.Service.SourceList.SourceType]</param>
        public static void ChangeSource(int sourceType)
        {
            if (sourceType < 0)
            {
                throw new ArgumentException("invalid sourceType");
            }

            bool retValue = connect_source(sourceType);
            Log.Info(logTag, "ChangeSource Called!! retValue: " + retValue);

            if (!retValue)
            {
                Log.Info(logTag, "Fail to Change Source!!");
                throw new InvalidOperationException("");
            }
        }

        /// <summary>
        /// Change the source by source type and unique key. MBR will be ignored.
        /// </summary>
        /// <param name="sourceType">the source type[Tizen.TV.Service.SourceList.SourceType]</param>
        /// <param name="uniqueKey">the unique key string.</param>
        public static void ChangeSourceWithUniqueKey(int sourceType, string uniqueKey)
        {
            if (sourceType < 0)
            {
                throw new ArgumentException("invalid sourceType");
            }

            if (String.IsNullOrWhiteSpace(uniqueKey))
            {
                Log.Info(logTag, "uniqueKey is empty!!");
                throw new ArgumentException("uniqueKey is empty");
            }

            bool retValue = connect_source_with_uniquekey(sourceType, uniqueKey);
            Log.Info(logTag, "ChangeSourceWithUniqueKey Called!! retValue: " + retValue);

            if (!retValue)
            {
                Log.Info(logTag, "Fail to Change Source With UniqueKey!!");
                throw new InvalidOperationException("");
            }
        }

        /// <summary>
        /// Set a source name with input(customized edit) by user
        /// </summary>
        /// <param name="sourceType">the source type[Tizen.TV.Service.SourceList.SourceType]</param>
        /// <param name="editName">editName string</param>
        /// <param name="mbrActivityIndex">the MBR index of source</param>
        public static void SetSourceEditName(int sourceType, string editName, int mbrActivityIndex = -2)
        {
            Log.Info(logTag, $"SetSourceEditName sourceType[{sourceType}] editName[{editName}] mbrActivityIndex[{mbrActivityIndex}]");

            if (sourceType < 0)
            {
                Log.Info(logTag, "Invalid SourceType!!");
                throw new ArgumentException("Invalid SourceType!!");
            }

            bool retValue = set_edit_name(sourceType, editName, mbrActivityIndex);
            Log.Info(logTag, "SetSourceEditName Called!! retValue: " + retValue);

            if (!retValue)
            {
                Log.Info(logTag, "SetSourceEditName Fail!!");
                throw new InvalidOperationException("SetSourceEditName Fail!!");
            }
        }

        /// <summary>
        /// Set a device type.
        /// </summary>
        /// <param name="sourceType">the source type[Tizen.TV.Service.SourceList.SourceType]</param>
        /// <param name="deviceType">the device type[Tizen.TV.Service.SourceList.DeviceType]</param>
        /// <param name="mbrActivityIndex">the MBR index of source</param>
        public static void SetSourceDeviceType(int sourceType, int deviceType, int mbrActivityIndex = -2)
        {
            Log.Info(logTag, $"SetSourceDeviceType sourceType[{sourceType}] deviceType[{deviceType}] mbrActivityIndex[{mbrActivityIndex}]");

            if (sourceType < 0)
            {
                Log.Info(logTag, "Invalid SourceType!!");
                throw new ArgumentException("invalid sourceType");
            }

            bool retValue = set_device_type(sourceType, deviceType, mbrActivityIndex);
            Log.Info(logTag, "SetSourceDeviceType Called!! retValue: " + retValue);

            if (!retValue)
            {
                Log.Info(logTag, "SetSourceDeviceType Fail!!");
                throw new InvalidOperationException("SetSourceDeviceType Fail!!");
            }
        }

        /// <summary>
        /// Get the edit name(customized edit) from source list by user.
        /// </summary>
        /// <param name="sourceType">the source type[Tizen.TV.Service.SourceList.SourceType]</param>
        /// <param name="editName">edit name(customized edit) string</param>
        /// <param name="mbrActivityIndex">the MBR index of source</param>
        public static void GetSourceEditName(int sourceType, out string editName, int mbrActivityIndex = -2)
        {
            Log.Info(logTag, $"GetSourceEditName sourceType[{sourceType}] mbrActivityIndex[{mbrActivityIndex}]");

            if (sourceType < 0)
            {
                Log.Info(logTag, "Invalid SourceType!!");
                throw new ArgumentException("invalid sourceType");
            }

            editName = get_edit_name(sourceType, mbrActivityIndex);
            Log.Info(logTag, "GetSourceEditName success [" + editName + "]");
        }

        /// <summary>
        /// Get the device type.
        /// </summary>
        /// <param name="sourceType">the source type[Tizen.TV.Service.SourceList.SourceType]</param>
        /// <param name="deviceType">the device type of source</param>
        /// <param name="mbrActivityIndex">the MBR index of source</param>
        public static void GetSourceDeviceType(int sourceType, out int deviceType, int mbrActivityIndex = -2)
        {
            Log.Info(logTag, $"GetSourceDeviceType sourceType[{sourceType}] mbrActivityIndex[{mbrActivityIndex}]");

            if (sourceType < 0)
            {
                Log.Info(logTag, "Invalid SourceType!!");
                throw new ArgumentException("invalid sourceType");
            }

            deviceType = get_device_type(sourceType, mbrActivityIndex);
            Log.Info(logTag, "GetSourceDeviceType success [" + deviceType + "]");
        }

        #region Field
        private const string logTag = "dotnet-sourcelist";
        // Kept while native holds it, so the garbage collector does not free the callback.
        private static SourceListChanged registeredCallBack;
        #endregion

        #region PrivateMethods
        private static List<SourceItem> DecodeSourceList(List<SourceItem> sourceList)
        {
            for (int i = 0; i < sourceList.Count; i++)
            {
                sourceList[i].editName = Uri.UnescapeDataString(sourceList[i].editName);
                sourceList[i].detectedName = Uri.UnescapeDataString(sourceList[i].detectedName);
            }

            return sourceList;
        }
        #endregion
    }
}
