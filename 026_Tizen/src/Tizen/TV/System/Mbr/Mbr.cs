/*
 * Wraps a native MBR library in a static managed API: each public method on Mbr forwards to one
 * Interop.Mbr entry point, logs under the "cs_mbr" tag, and turns a false result or a null pointer
 * into an exception. Activity queries get back a native ANSI JSON string. The getter checks the
 * pointer for null, then JsonStringParse copies one element of the string's "ActivityNum Index"
 * array into an ActivityInfoUnit, and only after that does the getter free the buffer. The enums
 * below cross the native boundary as raw integers, so their numbers, not their names, are what the
 * native side receives.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Tizen.TV.System.Mbr
{
    /// <summary>        
    /// JsonFile tag format
    /// </summary>
    /// <since_tizen> 8 </since_tizen>
    public static class JsonfileFormatTag
    {
        /// <summary>
        /// JSON format tag for Event Type
        /// </summary> 
        /// <since_tizen> 8 </since_tizen>
        public const string EventType = "EventType";

        /// <summary>
        /// JSON format tag for Modify Type
        /// </summary> 
        /// <since_tizen> 8 </since_tizen>
        public const string ModifyType = "ModifyType";

        /// <summary>
        /// JSON format tag for Available Activity Index
        /// </summary> 
        /// <since_tizen> 8 </since_tizen>
        public const string ActivityIndex = "ActivityIndex";

        /// <summary>
        /// SourceType whenever last cycled - Not create platform dependency
        /// </summary>
        /// <since_tizen> 8 </since_tizen>
        public const string SourceType = "SourceType";
        
        /// <summary>
        /// OldSourceType whenever last cycled - Not create platform dependency
        /// </summary> 
        /// <since_tizen> 8 </since_tizen>
        public const string OldSourceType = "OldSourceType";

        /// <summary>
        /// JSON format tag for Major Channel Number
        /// </summary> 
        /// <since_tizen> 8 </since_tizen>
        public const string MajorChannelNum = "MajorChannel";

        /// <summary>
        /// JSON format tag for Minor Channel Number
        /// </summary> 
        /// <since_tizen> 8 </since_tizen>
        public const string MinorChannelNum = "MinorChannel";

        /// <summary>
        /// JSON format tag for OnTVValue
        /// </summary> 
        /// <since_tizen> 8 </since_tizen>
        public const string OnTVValue = "OnTVValue";
    }
    
    /// <summary>       
    /// Delegation to receive the event messages of MBR
    /// </summary>
    /// <since_tizen> 8 </since_tizen>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void MBREventCallBack(IntPtr userData, string eventData);

    /// <summary>
    /// This component enables digital ucbridges for multiple HDMI inputs for receiving AVOC keyevents.
    /// can be mapped to control the different connected external players
    /// <para>privilege: http://tizen.org/privilege/mediaaccelerator</para> 
    /// </summary>
    public class Mbr
    {
        private static readonly List<MBREventCallBack> s_registeredCallbacks = new List<MBREventCallBack>();

        /// <summary>
        /// This gets the current Activity index<para>privilege: http://tizen.org/privilege/mediaaccelerator</para>
        /// </summary>
        /// <returns>Enum of type MbrActivityIndex</returns>
        /// <since_tizen> 8 </since_tizen>
        public static MbrActivityIndex GetActivityIndex()
        {
            // The native integer is cast straight to MbrActivityIndex with no check. A value with
            // no matching member, for example 7, is still returned and appears as the bare number
            // in the log.
            Log.Info("cs_mbr", "Enter MbrGetActivityIndex!!");
            MbrActivityIndex MbrActivityIndexRetValue = Interop.Mbr.mbr_get_activity_index();
            Log.Info("cs_mbr", "GetActivityIndex Called!! retValue: " + MbrActivityIndexRetValue);
            return MbrActivityIndexRetValue;
        }

        /// <summary>
        /// This gets all configured activity informations <para>privilege: http://tizen.org/privilege/mediaaccelerator</para>
        /// </summary>
        /// <param name=activityInfoRet> The list of ActivityInfoUnit with ActivityInfo. It returns mbrActivityInfoRet if success. </param>       
        /// <exception cref="System.NullReferenceException"></exception>
        /// <since_tizen> 8 </since_tizen>
        public static void GetActivityInfo(out ActivityInfo activityInfoRet)
        {
            Log.Info("cs_mbr", "Enter GetActivityInfo!!");
            // The count comes from a native call separate from the JSON fetched below. The JSON's
            // "ActivityNum Index" array must therefore hold at least this many entries, or
            // JsonStringParse fails on the missing element.
            int activityNum = Interop.Mbr.CS_mbr_get_activity_number();
            Log.Info("cs_mbr", "activityNum:: " + activityNum);

            var ret = Interop.Mbr.CS_mbr_get_activity_info();
            // A null pointer ends the method before any parsing, and there is no buffer to free on
            // this path.
            if (ret == IntPtr.Zero)
            {
                Log.Info("cs_mbr", "GetActivityInfo Return Null!!");
                throw new NullReferenceException("Return Null");                
            }

            // ActivityInfo's constructor allocates MaxActivityNumber (5) slots, all null. A count
            // of 6 or more overruns that array at i = 5 with IndexOutOfRangeException. A count of
            // 0 or below skips the loop and returns every slot null.
            ActivityInfo activityInfo = new ActivityInfo();
            activityInfo.activityNumber = activityNum;

            // Each pass reads and parses the whole JSON string again and keeps only element i.
            // With a count of 3, the string is parsed three times and slots 0, 1 and 2 are filled.
            for(int i = 0; i < activityNum; i++)
			{
                // The array element is passed as the out target. JsonStringParse writes it only as
                // its last step, so a throw while parsing element i leaves that slot null.
                JsonStringParse(ret, i, out activityInfo.activityInfoUnit[i]);
            }           

            // The free comes only after the loop, because every JsonStringParse call reads the
            // text directly from this pointer.
            Marshal.FreeHGlobal(ret);
            // The caller receives the object only once every requested slot has been parsed.
            activityInfoRet = activityInfo;                      
        }

        /// <summary>
        /// This gets activity informations for current activity index.<para>privilege: http://tizen.org/privilege/mediaaccelerator</para>
        /// </summary>
        /// <param name=activityInfoRet> The list of ActivityInfoUnit with ActivityInfo. It returns mbrActivityInfoRet if success. </param>
        /// <exception cref="System.NullReferenceException"></exception>      
        /// <since_tizen> 8 </since_tizen>
        public static void GetCurrentActivityInfo(out ActivityInfoUnit activityInfoRet)
        {
            Log.Info("cs_mbr", "Call GetCurrentActivityInfo!!");

            // The parser is asked for element 0 below, so this string must carry the current
            // activity as the first entry of its "ActivityNum Index" array.
            var ret = Interop.Mbr.CS_mbr_get_current_activity_info();
            if (ret == IntPtr.Zero)
            {
                Log.Info("cs_mbr", "GetCurrentActivityInfo Return Null!!");
                throw new NullReferenceException("Return Null");
            }
            Log.Info("cs_mbr", "Return Something!!");

            // Only element 0 is read; any further entries in the array are ignored.
            JsonStringParse(ret, 0, out activityInfoRet);

            // The buffer is freed after parsing because the parser reads the text straight from
            // it. The caller never sees the native pointer.
            Marshal.FreeHGlobal(ret);
        }

        /// <summary>
        /// This gets activity informations for last variable sourceType is used to decide STB activiy index. <para>privilege: http://tizen.org/privilege/mediaaccelerator</para>
        /// </summary>
        /// <param name=sourceType> This is used to decide STB activity index. </param>
        /// <param name=activityInfoRet> The list of ActivityInfoUnit with ActivityInfo. It returns mbrActivityInfoRet if success. </param>
        /// <exception cref="System.NullReferenceException"></exception>      
        /// <since_tizen> 8 </since_tizen>
        public static void GetActivityInfoBySourceForStb(int sourceType, out ActivityInfoUnit activityInfoRet)
        {
            Log.Info("cs_mbr", "Call GetActivityInfoBySourceForStb!!");

            // sourceType is passed through unchanged, with no range check on the managed side.
            var ret = Interop.Mbr.CS_mbr_get_activity_info_by_source_for_stb(sourceType);

            if (ret == IntPtr.Zero)
            {
                Log.Info("cs_mbr", "GetActivityInfoBySourceForStb Return Null!!");
                throw new NullReferenceException("Return Null");
            }

            // This is the same single-element parse as GetCurrentActivityInfo: element 0 is read
            // and the rest of the array is ignored.
            JsonStringParse(ret, 0, out activityInfoRet);

            Marshal.FreeHGlobal(ret);
        }

        /// <summary>
        /// This gets informations for activities in most recently used order for last used STB<para>privilege: http://tizen.org/privilege/mediaaccelerator</para>
        /// </summary>
        /// <param name=activityInfoRet> The list of ActivityInfoUnit with ActivityInfo. It returns mbrActivityInfoRet if success. </param>
        /// <exception cref="System.NullReferenceException"></exception>      
        /// <since_tizen> 8 </since_tizen>
        public static void GetActivityInfoForLastStb(out ActivityInfoUnit activityInfoRet)
        {
            Log.Info("cs_mbr", "Call GetActivityInfoForLastStb!!");

            // The four getters share one order: null check, parse, then free. A change to how the
            // native buffer is owned or released has to be made in all four together.
            var ret = Interop.Mbr.CS_mbr_get_activity_info_for_last_stb();
            if (ret == IntPtr.Zero)
            {
                Log.Info("cs_mbr", "GetActivityInfoForLastStb Return Null!!");
                throw new NullReferenceException("Return Null");
            }

            // Parsing must finish before the free on the next line, since the parser dereferences
            // the pointer.
            JsonStringParse(ret, 0, out activityInfoRet);

            Marshal.FreeHGlobal(ret);
        }

        /// <summary>
        /// This parses the string given from CAPI
        /// </summary>
        /// <param name=ret> ActivityInfoRet which contains values after parsing. </param>
        private static void JsonStringParse(IntPtr ret, int activityInfoIndex, out ActivityInfoUnit activityInfoRet)
        {
            Log.Info("cs_mbr", "JsonStringParse String Start");
            // Copies the native bytes up to the first null byte into a managed string. The pointer
            // must still be valid at this point, which is why every caller frees it only after
            // this method returns.
            string str = Marshal.PtrToStringAnsi(ret);

            // JObject.Parse throws on malformed text or on a top-level value that is not an
            // object. The exception propagates unchanged out of the public getter.
            JObject jObject = JObject.Parse(str);

            // Each call builds a fresh unit, so both 80-entry key-map arrays are newly allocated
            // and start all false.
            ActivityInfoUnit activityInfo = new ActivityInfoUnit();
            // The keys are literal strings that must match the native JSON exactly, including
            // spaces and case ("activityindex" is lower-case while "ActivityMode" is not). The
            // JsonfileFormatTag constants play no part in this parsing. The int cast followed by
            // the enum cast keeps numbers that have no matching member rather than rejecting them.
            activityInfo.activityIndex = (MbrActivityIndex)((int)(jObject["ActivityNum Index"][activityInfoIndex]["activityindex"]));

            activityInfo.activityMode = (MbrActivityMode)((int)(jObject["ActivityNum Index"][activityInfoIndex]["ActivityMode"]));

            // videoSource, like the two setting-method fields, stays a raw int with no enum
            // mapping.
            activityInfo.videoSource = ((int)(jObject["ActivityNum Index"][activityInfoIndex]["VideoSource"]));

            // A stored -2 becomes DeviceNone and -1 becomes DeviceTV. Other numbers with no member
            // are kept as plain values.
            activityInfo.firstDeviceType = (MbrDeviceType)((int)(jObject["ActivityNum Index"][activityInfoIndex]["First Device Type"]));

            activityInfo.secondDeviceType = (MbrDeviceType)((int)(jObject["ActivityNum Index"][activityInfoIndex]["Second Device Type"]));

            // The int and bool casts throw when their key is absent or holds JSON null. A partial
            // record therefore fails here rather than leaving default values.
            activityInfo.firstMBRSettingMethod = ((int)(jObject["ActivityNum Index"][activityInfoIndex]["First MBR Setting Method"]));

            activityInfo.secondMBRSettingMethod = ((int)(jObject["ActivityNum Index"][activityInfoIndex]["Second MBR Setting Method"]));

            // String casts differ from the int and bool casts: an absent key yields a null string
            // instead of an exception.
            activityInfo.activityName = ((string)(jObject["ActivityNum Index"][activityInfoIndex]["Activity Name"]));

            activityInfo.firstBrand = ((string)(jObject["ActivityNum Index"][activityInfoIndex]["First Brand"]));

            activityInfo.secondBrand = ((string)(jObject["ActivityNum Index"][activityInfoIndex]["Second Brand"]));

            // Codeset strings are copied as given. No length check against MaxCodesetNameLen
            // happens here.
            activityInfo.codesetForFirst = ((string)(jObject["ActivityNum Index"][activityInfoIndex]["Codeset For First"]));

            activityInfo.codesetForSecond = ((string)(jObject["ActivityNum Index"][activityInfoIndex]["Codeset For Second"]));
            // Exactly MaxSupportedKeyMapLen (80) entries are read from each key-map array. Fewer
            // than 80 entries in the JSON make the array indexer throw, and any beyond 80 are
            // ignored.
            for (int j = 0; j < (int)MbrActivityValue.MaxSupportedKeyMapLen; j++)
            {
                // Each key-map entry is an object that wraps one bool: index j selects the object
                // and the inner key reads its flag. Entry j of the first map and entry j of the
                // second are filled in the same pass.
                activityInfo.supportedKeyMapForFirst[j] = ((bool)(jObject["ActivityNum Index"][activityInfoIndex]["Supported Key Map For First Index"][j]["Supported Key Map For First"]));

                activityInfo.supportedKeyMapForSecond[j] = ((bool)(jObject["ActivityNum Index"][activityInfoIndex]["Supported Key Map For Second Index"][j]["Supported Key Map For Second"]));
            }

            // The out target is assigned only after every field has parsed, so a throw partway
            // through leaves the caller's target untouched.
            activityInfoRet = activityInfo;
        }

        /// <summary>
        /// This is to Check whether MBR is supported in current device,
        /// which is only supported in Lightning Board or Monitor
        /// <para>privilege: http://tizen.org/privilege/mediaaccelerator</para>
        /// </summary>
        /// <returns>true if Supported, false if not</returns>
        /// <since_tizen> 8 </since_tizen>
        public static bool IsSupported()
        {
            // Unlike the send methods, a false result is returned to the caller rather than
            // thrown.
            bool mbrIsSupportedRetValue = Interop.Mbr.mbr_is_supported();
            Log.Info("cs_mbr", "IsSupported Called!! retValue: " + mbrIsSupportedRetValue);
            return mbrIsSupportedRetValue;
        }

        /// <summary>
        /// This is to send channel number for STB and HTSOut activity
        /// </summary>
        /// <param name="major">
        /// Int type value for Major Channel Number</param>
        /// <param name="minor">
        /// Int type value for Minor Channel Number</param>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when Sending Channel Number Fails.</exception>
        /// <since_tizen> 8 </since_tizen>
        public static void SendChannelNumber(int major, int minor)
        {

            // major and minor are forwarded with no range check. A false native result is turned
            // into InvalidOperationException, which is the only failure signal this method gives.
            bool mbrSendChannelNumberRetValue = Interop.Mbr.mbr_send_channel_number(major, minor);
            Log.Info("cs_mbr", "SendChannelNumber Called!! retValue: " + mbrSendChannelNumberRetValue);
            if (!mbrSendChannelNumberRetValue)
            {
                Log.Info("cs_mbr", "SendChannelNumber Fail!!");
                throw new InvalidOperationException("SendChannelNumber Fail!!");
            }
        }

        /// <summary>
        /// This is to send channel number for more activity
        /// </summary>
        /// <param name="major">
        /// Int type value for Major Channel Number</param>
        /// <param name="minor">
        /// Int type value for Minor Channel Number</param>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when Sending Channel Number Fails.</exception>
        /// <since_tizen> 8 </since_tizen>
        public static void SendChannelNumberWithSourceType(int major, int minor, int sourceType)
        {

            // The failure contract matches SendChannelNumber: false becomes
            // InvalidOperationException. sourceType is forwarded as an unchecked int.
            bool mbrSendChannelNumberWithSourceTypeRetValue = Interop.Mbr.mbr_send_channel_number_with_source_type(major, minor, sourceType);
            Log.Info("cs_mbr", "SendChannelSendChannelNumberWithSourceTypeNumber Called!! retValue: " + mbrSendChannelNumberWithSourceTypeRetValue);
            if (!mbrSendChannelNumberWithSourceTypeRetValue)
            {
                Log.Info("cs_mbr", "SendChannelSendChannelNumberWithSourceTypeNumber Fail!!");
                throw new InvalidOperationException("SendChannelNumberWithSourceType Fail!!");
            }
        }

        /// <summary>
        /// This is to convert the keyindex into specific keycode according to the 'isShortcut' and send keyevent
        /// </summary>
        /// <param name="keyIndex" cref="MbrKeyIndex"> The given index values should be <b>mapped</b> to mbr_key_index enum</param>
        /// <param name="deviceType" cref="MbrDeviceType"> The type of device </param>
        /// <param name="fromIR" type="bool"> The request from CEC/Bluetooth or TV Remote </param>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when SendKeyIndex Fails.</exception>
        /// <since_tizen> 8 </since_tizen>
        public static void SendKeyIndex(MbrKeyIndex keyIndex, MbrDeviceType deviceType, bool fromIR)
        {
            // Several MbrKeyIndex members share one number; STBMenu, BDPopUp and HTSSettings are
            // all 27. The native side therefore receives 27 together with deviceType and fromIR,
            // and the member name the caller chose is not itself sent.
            bool mbrSendKeyIndexRetValue = Interop.Mbr.mbr_send_key_index(keyIndex, deviceType, fromIR);
            Log.Info("cs_mbr", "SendKeyIndex Called!! retValue: " + mbrSendKeyIndexRetValue);
            // false becomes InvalidOperationException after the result has been logged.
            if (!mbrSendKeyIndexRetValue)
            {
                Log.Info("cs_mbr", "SendKeyIndex Fail!!");
                throw new InvalidOperationException("SendKeyIndex Fail!!");
            }
        }

        /// <summary>
        /// This is to Change activity index
        /// </summary>
        /// <param name="index" cref="MbrActivityIndex">
        /// <b>enum</b> type value for Activity Index To be changed.</param>
        /// <since_tizen> 8 </since_tizen>
        public static void SetActivityIndex(MbrActivityIndex index)
        {
            // The bool the interop declaration returns is not read here. This method returns void
            // in every case and raises no exception for the native outcome.
            Interop.Mbr.mbr_set_activity_index(index);
            Log.Info("cs_mbr", "SetActivityIndex Called!!!!");
        }

        /// <summary>
        /// This is to Check whether the Key Mapped in AVOC has a supported KeyCode in MBR
        /// </summary>
        /// <param name="keyCode" cref="MbrActivityIndex">
        /// KeyCode of the <b>enum</b> type In MBR key table</param>
        /// <since_tizen> 8 </since_tizen>
        public static bool IsSupportedKeycode(int keyCode)
        {

            // keyCode is a raw int, not an MbrKeyIndex, so any number can be queried. The native
            // answer is returned as is.
            bool mbrIsSupportedKeycodeRetValue = Interop.Mbr.mbr_is_supported_keycode(keyCode);
            Log.Info("cs_mbr", "SetActivityIndex Called!!!! retValue:: " + mbrIsSupportedKeycodeRetValue);
            return mbrIsSupportedKeycodeRetValue;
        }

        /// <summary>
        ///  This is to Register Mbr Listener
        /// </summary>
        /// <param name="callBack" cref="MBREventCallBack">
        /// <b>MBREventCallBack</b> callback for receiving IPC messages </param>
        /// <param name="userData" type="IntPtr">
        /// Userdata to be passed when the action happens</param>
        /// <param name="receiveType" cref="ReceiveType">
        /// <b>ReceiveType</b> value for indicating which caller is registering </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when Input value is Null.</exception>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when Register Fails.</exception>
        /// <since_tizen> 8 </since_tizen>
        public static void RegisterEventCallback(MBREventCallBack callback, IntPtr userData, ReceiveType receiveType)
        {
            Log.Info("cs_mbr", "RegisterEventCallback Called!!!!");
            // The null check runs before the native call, so a null delegate is never handed to
            // native code.
            if (callback == null)
            {
                Log.Info("cs_mbr", "callBack is null!!");
                throw new ArgumentNullException("Input value is Null");
            }

            // The marshaller builds a native function pointer for the delegate for this call, and
            // the delegate type declares Cdecl. A successfully registered delegate is held in
            // s_registeredCallbacks until it is unregistered, so it stays alive while registered.
            // receiveType distinguishes an app registration (1) from a service registration (2).
            if (!Interop.Mbr.CS_mbr_register_event_callback(callback, userData, receiveType))
            {
                Log.Info("cs_mbr", "RegisterEventCallback Fail!!");
                throw new InvalidOperationException("RegisterEventCallback Fail!!");
            }
            lock (s_registeredCallbacks)
            {
                s_registeredCallbacks.Add(callback);
            }

        }

        /// <summary>
        ///  This is to UnRegister Mbr Listener
        /// </summary>
        /// <param name="callBack" cref="MBREventCallBack">
        /// <b>MBREventCallBack</b> callback for receiving IPC messages </param>
        /// <param name="userData" type="IntPtr">
        /// Userdata to be passed when the action happens</param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when Input value is Null.</exception>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when UnRegister Fails.</exception>
        /// <since_tizen> 8 </since_tizen>
        public static void UnregisterEventCallback(MBREventCallBack callback, IntPtr userData)
        {
            Log.Info("cs_mbr", "UnregisterEventCallback Called!!!!");
            // Unregistering applies the same null rule as registering, checked before any native
            // call.
            if (callback == null)
            {
                Log.Info("cs_mbr", "callBack is null!!");
                throw new ArgumentNullException("Input value is Null");
            }

            // Only the delegate and userData are sent; unregistering carries no ReceiveType. A
            // false result becomes InvalidOperationException.
            if (!Interop.Mbr.CS_mbr_unregister_event_callback(callback, userData))
            {
                Log.Info("cs_mbr", "UnregisterEventCallback Fail!!");
                throw new InvalidOperationException("UnregisterEventCallback Fail!!");
            }
            lock (s_registeredCallbacks)
            {
                s_registeredCallbacks.Remove(callback);
            }
        }

        /// <summary>
        /// This is to change the current activity based on given source 
        /// </summary>
        /// <param name=nSourceType> Source type of the activity. </param>
        /// <since_tizen> 8 </since_tizen>
        public static void Powersync(int nSourceType)
        {
            // The native call returns void, so no failure can be reported. The log line is written
            // after the call returns.
            Interop.Mbr.mbr_powersync(nSourceType);
            Log.Info("cs_mbr", "mbr_powersync Called!! nSourceType: " + nSourceType);
        }

        /// <summary>
        /// This is for UT test integration , this works for dummy TC <para>privilege: http://tizen.org/privilege/mediaaccelerator</para>
        /// </summary>
        /// <param name="deviceType"> <b>enum</b> type value for set deviceType. </param>
        /// <param name="activityMode"> <b>enum</b> type value for set activityMode </param>
        /// <param name="brandName">string value for set brandName </param>
        /// <param name="codesetName">string value for set codesetName </param>
        /// <param name="sourceType">integer value for set  sourceType </param>
        /// <since_tizen> 8 </since_tizen>
        public static void SettingForUT(MbrDeviceType deviceType, MbrActivityMode activityMode, string brandName, string codesetName, int sourceType)
        {
            Log.Info("cs_mbr", "SettingForUT Called!!!! start");
            // The brand and codeset strings are marshalled to native strings for the duration of
            // this call only. Nothing is validated or returned.
            Interop.Mbr.CS_mbr_setting_for_UT(deviceType, activityMode, brandName, codesetName, sourceType);
        }
    }

    /// <summary>
    /// Enumeration for device type corresponding to current HDMI input.
    /// </summary>
    /// <since_tizen> 8 </since_tizen>
    public enum MbrDeviceType
    {
        /// <value> No device selected </value>
        DeviceNone = -2,
        /// <value> Type of TV </value>
        DeviceTV = -1,
        /// <value> Type of satellite box </value>
        DeviceSTBSatellite = 0,
        /// <value> Type of Home theater systems </value>
        DeviceHTS = 1,
        /// <value> Type of Blu-ray players </value>
        DeviceBD = 2,
        /// <value> Type of Cable box </value>
        DeviceSTBCable = 3,
        /// <value> Type of Digital streaming player </value>
        DeviceOTT = 4,
    }

    /// <summary>
    /// Enumeration for maximum value of supported values in MBR.
    /// </summary>
    /// <since_tizen> 8 </since_tizen>
    public enum MbrActivityValue
    {
        /// <value> Maximum length of activity name including null character in AllConfigInfo. </value>
        MaxNameLen = 500 + 1,
        /// <value> Maximum size for each provider's special key map  </value>
        MaxProviderSpecialKeySize = 20,
        /// <value> Maximum size of supported key map </value>
        MaxSupportedKeyMapLen = 80,
        /// <value> Maximum length of codeset name including null character </value>
        MaxCodesetNameLen = 10 + 1,
        /// <value> Maximum AKSV data unit </value>
        MaxAKSVDataSize = 10 + 1,
    }

    /// <summary>
    /// Enumeration for Activity Mode arrangements for all the supported index
    /// </summary>
    /// <since_tizen> 8 </since_tizen>
    public enum MbrActivityMode
    {
        /// <value> Invalid case </value>
        ActivityModeNone = -1,
        /// <value> Activity mode for Default STB connection of any HW. Only STB device is connected to TV. </value>
        ActivityModeSTB = 0,
        /// <value> Activity mode for Default BD connection of any HW. Only BD player is connected to TV. </value>
        ActivityModeBD = 1,
        /// <value> Activity mode for Default HTS connection of any HW. Only HTS device is connected to TV. </value>
        ActivityModeHTSOut = 2,
        /// <value> Activity mode for HTS whenever it is used for HW basic like Bluetooth. </value>
        ActivityModeHTSIn = 3,
        /// <value> Activity mode for 2 HDMI device Connection. STB and one HTS are connected to TV. </value>
        ActivityModeSTBHTS = 4,
        /// <value> Activity mode for 2 HDMI device connection. BD device and one HTS are connected to TV. </value>
        ActivityModeBDHTS = 5,
        /// <value> Activity mode for Default OTT connection for any HW. Only OTT devices are connected to TV. </value>
        ActivityModeOTT = 6,
        /// <value> Activity mode for OTT whenever it is used for External Speaker as HTS. </value>
        ActivityModeOTTHTS = 7,
        /// <value> Maximum. </value>
        ActivityModeMax = 8,
    }

    /// <summary>
    /// Enumeration for Event Message Default Types and their value range
    /// </summary>
    /// <since_tizen> 8 </since_tizen>
    public enum MbrEventMessage
    {
        /// <value> Min value for Event Message Callback </value>
        EventMessageMin = 0x1000,
        /// <value> Activity has been changed with its Enum value </value>
        MessageActivityModified = 0x1001,
        /// <value> Send the channel info to soccer standby information </value>
        MessageSendChannelInfo = 0x1002,
        /// <value> The activity is created or deleted regardless of ACTIVITY_MODIFIED and ACTIVITY_CREATE_STATUS will be triggered at the same time </value>
        MessageActivityCreateStatus = 0x1003,
        /// <value> OnTV status </value>
        MessageOnTVActivityDeleted = 0x1004,
        /// <value> Info change done </value>
        MessageInfoChangeDone = 0x1005,
        /// <value> MBR service is prepared </value>
        MessageServicePrepared = 0x1006,
        /// <value> MBR service is terminated </value>
        MessageServiceTerminated = 0x1007,
        /// <value> MBR service mode changed </value>
        MessageServiceModeChanged = 0x1008,
        /// <value> MBR service is ready and works normally </value>
        MessageServiceReady = 0x1009,
    }

    /// <summary>
    /// Enumeration for sending different Activity Modifications
    /// </summary>
    /// <since_tizen> 8 </since_tizen>
    public enum ActivityModifyType
    {
        /// <value> This is ModifyTypeNone </value>
        ModifyTypeNone = -1,
        /// <value> Activity is Added </value>
        ModifyTypeAdd = 0,
        /// <value> Activity is Deleted </value>
        ModifyTypeDelete = 1,
        /// <value> Activity SourceType is Changed </value>
        ModifyTypeSourceChange = 2,
        /// <value> This is ModifyTypeInitializeAll </value>
        ModifyTypeInitializeAll = 3,
    }

    /// <summary>
    /// Enumeration for currently supported Index events
    /// </summary>
    /// <since_tizen> 8 </since_tizen>
    public enum MbrActivityIndex
    {
        /// <value> Invalid Activity </value>
        InvalidActivityIndex = -2,
        /// <value> Currency Activity </value>
        CurrentActivityIndex = -1,
        /// <value> First Activity </value>
        FirstActivityIndex = 0,
        /// <value> Second Activity </value>
        SecondActivityIndex = 1,
        /// <value> Third Activity </value>
        ThirdActivityIndex = 2,
        /// <value> Fourth Activity </value>
        FourthActivityIndex = 3,
        /// <value> Fifth Activity </value>
        FifthActivityIndex = 4,
        /// <value> Maximum Activity type allowed we can give to the max number. </value>
        MaxActivityNumber = 5,
    }

    /// <summary>
    /// Enumeration for mbr KeyIndex
    /// </summary>
    /// <since_tizen> 8 </since_tizen>
    public enum MbrKeyIndex
    {
         /// <value> STB Power Key  </value>
        STBPower = 10,
        /// <value> STB Menu Key  </value>
        STBMenu = 27,
        /// <value> STB Guide Key </value>
        STBGuide = 34,
        /// <value> STB Video on Demand Key </value>
        STBVOD = 63,
        /// <value> STB Digital Video Recorder Key </value>
        STBDVR = 67,
        /// <value> STB Settings Key </value>
        STBSettings = 59,
        /// <value> STB Favorite key </value>
        STBFavorite = 51,
        /// <value> STB Format Key </value>
        STBFormat = 52,
        /// <value> STB ttx Key </value>
        STBttx = 56,
        /// <value> STB channel up Key </value>
        STBChannelUp = 13,
        /// <value> STB channel down Key </value>
        STBChannelDown = 14,
        /// <value> STB channel Enter Key </value>
        STBChannelEnter = 54,
        /// <value> STB Pre Channel Key </value>
        STBPreCh = 25,
         /// <value> Bluray PopUp Key </value>
        BDPopUp = 27,
        /// <value> Bluray Disk eject Key </value>
        BDEject = 44,
        /// <value> Bluray Settings Key </value>
        BDSetting = 46,
        /// <value> Bluray Power Key </value>
        BDPower = 10,
        /// <value> Bluray sub title Key </value>
        BDSubtitle = 38,
        /// <value> Bluray Disk Menu Key </value>
        BDDiskMenu = 61,
        /// <value> Bluray Home Key </value>
        BDHome = 63,
        /// <value> Bluray Tools Key  </value>
        BDTools = 48,
        /// <value> Bluray Connected Device Key </value>
        BDConnectedDevice = 74,
        /// <value> HTSout PopUp Key </value>
        HTSPopUp = 47,
        /// <value> HTSout Home Key </value>
        HTSHome = 46,
        /// <value> HTSout Power Key </value>
        HTSPower = 10,
        /// <value> HTSout Source Key </value>
        HTSSource = 33,
        /// <value> HTSout Settings Key </value>
        HTSSettings = 27,
        /// <value> HTSout Sound Mode Key </value>
        HTSSoundMode = 61,
        /// <value> HTSout Subwoofer Key </value>
        HTSSubWoofer = 60,
        /// <value> HTSout Prologic Key </value>
        HTSPrologic = 66,
        /// <value> STB Provider Key 1 </value>
        STBProviderKey1 = 44,
        /// <value> STB Provider Key 2 </value>
        STBProviderKey2 = 46,
        /// <value> STB Provider Key 3 </value>
        STBProviderKey3 = 64,
        /// <value> STB Provider Key 4 </value>
        STBProviderKey4 = 76,
        /// <value> STB Provider Key 5 </value>
        STBProviderKey5 = 77,
        /// <value> STB Provider Key 6 </value>
        STBProviderKey6 = 78,
        /// <value> STB Provider Key 7 </value>
        STBProviderKey7 = 79,
        /// <value> OTT Power Key  </value>
        OTTPower = 10,
        /// <value> OTT Arrow UP Key  </value>
        OTTUp = 29,
        /// <value> OTT Arrow DOWN Key  </value>
        OTTDown = 30,
        /// <value> OTT Arrow Left Key  </value>
        OTTLeft = 32,
        /// <value> OTT Arrow Right Key  </value>
        OTTRight = 31,
    }

    /// <summary>
    /// Enumeration for type to call mbr_register_event_callback
    /// </summary>
    /// <since_tizen> 8 </since_tizen>
    public enum ReceiveType
    {
        /// <value> given to app </value>
        AppRegisterMBREvent = 1,
        /// <value> given to the services like ACM ,TVSM </value>
        ServiceRegisterMBREvent = 2,
    }

    /// <summary>
    /// Enumeration for Parameter sizes
    /// </summary>
    /// <since_tizen> 8 </since_tizen>
    public enum ParamTypeMax
    {
        /// <value> Mention the max bye size of the long variable we have in the message params </value>
        MaxParamTypeLongMax = 10,
        /// <value> Mention the max bye size of the string variable we have in the message params </value>
        MaxParamTypeStringMax = 100,
        /// <value> Mention the max bye size of the pointer variable we have in the message params </value>
        MaxParamTypePointerMax = 4,
    }
}
