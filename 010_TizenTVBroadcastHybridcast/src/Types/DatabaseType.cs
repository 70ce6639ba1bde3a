/*
 * Converts two plain data holders, one for a live channel and one for a cable or satellite
 * operator setup, to and from Newtonsoft JObject trees using fixed key strings. Each class pairs a
 * static FromJson, which logs the input, builds a fresh instance and copies every key into it,
 * with a static ToJson that writes the same keys into a JObject the caller supplies. The key
 * strings must stay identical on both sides, because a round trip depends on FromJson finding
 * exactly what ToJson wrote. Any missing or unconvertible value makes FromJson return false
 * instead of throwing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;

namespace Tizen.TV.Broadcast.Hybridcast.Types
{
    /// <summary>
    /// Channel record whose setters are private, so outside code gets a filled instance only
    /// through FromJson; a default-constructed one holds nulls for the strings and 0 for the
    /// integers and for ActivityID.
    /// </summary>
    public class LiveChannelAttribute
    {
        /// <summary>
        /// The backing fields are hidden from the debugger, so a debugger shows each value once,
        /// through its public property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LiveContentActivity _activity_id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _program_source_id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _channel_name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _channel_number;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _alias;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _major;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _minor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _onid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _tsid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _sid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _frequency;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ptc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _icon_url;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _url_index;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _dtv;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _embed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _digital_flag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _qam_flag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _genre_id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _genre_name;

        public LiveChannelAttribute() { }

        public LiveContentActivity ActivityID { get => this._activity_id; private set => this._activity_id = value; }
        public string ProgramSourceID { get => this._program_source_id; private set => this._program_source_id = value; }
        public string ChannelName { get => this._channel_name; private set => this._channel_name = value; }
        public string ChannelNumber { get => this._channel_number; private set => this._channel_number = value; }
        public string Alias { get => this._alias; private set => this._alias = value; }
        public int Major { get => this._major; private set => this._major = value; }
        public int Minor { get => this._minor; private set => this._minor = value; }
        public string Onid { get => this._onid; private set => this._onid = value; }
        public string Tsid { get => this._tsid; private set => this._tsid = value; }
        public string Sid { get => this._sid; private set => this._sid = value; }
        public string Frequency { get => this._frequency; private set => this._frequency = value; }
        public string Ptc { get => this._ptc; private set => this._ptc = value; }
        public string IconUrl { get => this._icon_url; private set => this._icon_url = value; }
        public string UrlIndex { get => this._url_index; private set => this._url_index = value; }
        public string DtvSystem { get => this._dtv; private set => this._dtv = value; }
        public int Embed { get => this._embed; private set => this._embed = value; }
        public string DigitalFlag { get => this._digital_flag; private set => this._digital_flag = value; }
        public string QamFlag { get => this._qam_flag; private set => this._qam_flag = value; }
        public string GenreId { get => this._genre_id; private set => this._genre_id = value; }
        public string GenreName { get => this._genre_name; private set => this._genre_name = value; }

        /// <summary>
        /// Fills the out object field by field inside one try, so the first failure stops the copy,
        /// is logged, and returns false. The out object is created before the try, so on failure
        /// the caller still gets an instance that is filled only up to the failing key. A null
        /// inJObject fails in the logging call before the try and throws to the caller.
        /// </summary>
        static internal bool FromJson(JObject inJObject, out LiveChannelAttribute out_remote_channel)
        {
            Utility.Logger.Debug(inJObject.ToString());
            out_remote_channel = new LiveChannelAttribute();

            try
            {
                // A key that is absent gives a null token, and calling ToString on it throws, so
                // every key read here is required.
                string strValue = inJObject["str_major"].ToString();

                // An empty string leaves the number at 0, while non-numeric text makes int.Parse
                // throw. For example, ToJson writes Major 5 as the integer 5, which reads back
                // here as "5" and then 5.
                if (strValue != "")
                {
                    out_remote_channel.Major = int.Parse(strValue);
                }

                strValue = inJObject["str_minor"].ToString();
                if (strValue != "")
                {
                    out_remote_channel.Minor = int.Parse(strValue);
                }

                strValue = inJObject["embed"].ToString();
                if (strValue != "")
                {
                    out_remote_channel.Embed = int.Parse(strValue);
                }

                // The integer is cast to the enum without checking its range, so an undefined
                // value such as 99 is stored as it is.
                out_remote_channel.ActivityID = (LiveContentActivity)((int)inJObject["activityID"]);
                // For string values, ToString returns the raw text without JSON quotes, so a round
                // trip gives back the same text.
                out_remote_channel.ProgramSourceID = inJObject["str_program_source_id"].ToString();
                out_remote_channel.ChannelName = inJObject["str_channel_name"].ToString();
                out_remote_channel.ChannelNumber = inJObject["str_channel_number"].ToString();
                out_remote_channel.Alias = inJObject["str_alias"].ToString();
                out_remote_channel.Onid = inJObject["str_onid"].ToString();
                out_remote_channel.Tsid = inJObject["str_tsid"].ToString();
                out_remote_channel.Sid = inJObject["str_sid"].ToString();
                out_remote_channel.Frequency = inJObject["str_frequency"].ToString();
                out_remote_channel.Ptc = inJObject["str_ptc"].ToString();
                out_remote_channel.IconUrl = inJObject["str_icon_url"].ToString();
                out_remote_channel.UrlIndex = inJObject["str_url_index"].ToString();
                out_remote_channel.DtvSystem = inJObject["str_dtv"].ToString();
                out_remote_channel.DigitalFlag = inJObject["str_digital_flag"].ToString();
                out_remote_channel.QamFlag = inJObject["str_qam_flag"].ToString();
                // These two keys contain spaces and differ from the property names, and they match
                // the keys ToJson writes; renaming one side breaks the round trip.
                out_remote_channel.GenreId = inJObject["genre id"].ToString();
                out_remote_channel.GenreName = inJObject["gere name"].ToString();
            }
            catch (Exception e)
            {
                // The exception text, including its stack, goes to the error log, and the caller
                // only sees false.
                string strMsg = string.Format("Exception : {0}", e);
                Utility.Logger.Error(strMsg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes into the caller's object, so keys already there are overwritten and any other
        /// keys are kept; a new JObject is never created. There is no try, so a null target throws
        /// to the caller, and the method otherwise always returns true.
        /// </summary>
        static internal bool ToJson(LiveChannelAttribute in_remote_channel, ref JObject out_json_value)
        {
            // The enum is stored as its integer value, which is the form FromJson casts back.
            out_json_value["activityID"] = (int)in_remote_channel.ActivityID;
            out_json_value["str_program_source_id"] = in_remote_channel.ProgramSourceID;
            out_json_value["str_channel_name"] = in_remote_channel.ChannelName;
            out_json_value["str_channel_number"] = in_remote_channel.ChannelNumber;
            out_json_value["str_alias"] = in_remote_channel.Alias;
            // The integers go out as JSON numbers even though the keys start with "str_"; FromJson
            // reads them with ToString and int.Parse, so both numbers and numeric strings are
            // accepted.
            out_json_value["str_major"] = in_remote_channel.Major;
            out_json_value["str_minor"] = in_remote_channel.Minor;
            out_json_value["str_onid"] = in_remote_channel.Onid;
            out_json_value["str_tsid"] = in_remote_channel.Tsid;
            out_json_value["str_sid"] = in_remote_channel.Sid;
            out_json_value["str_frequency"] = in_remote_channel.Frequency;
            out_json_value["str_ptc"] = in_remote_channel.Ptc;
            out_json_value["str_icon_url"] = in_remote_channel.IconUrl;
            out_json_value["str_url_index"] = in_remote_channel.UrlIndex;
            out_json_value["str_dtv"] = in_remote_channel.DtvSystem;
            out_json_value["embed"] = in_remote_channel.Embed;
            out_json_value["str_digital_flag"] = in_remote_channel.DigitalFlag;
            out_json_value["str_qam_flag"] = in_remote_channel.QamFlag;
            out_json_value["genre id"] = in_remote_channel.GenreId;
            out_json_value["gere name"] = in_remote_channel.GenreName;
            return true;
        }
    }

    /// <summary>
    /// Operator setup record with public setters, so callers may build one by hand before passing
    /// it to ToJson.
    /// </summary>
    public class LiveMSOConfigAttribute
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _headend;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _device_type;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _zip_code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Source _source;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AntennaMode _antena_mode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ServiceMode _service_mode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _service_mode_custom;

        public LiveMSOConfigAttribute() { }

        public string Headend { get => this._headend; set => this._headend = value; }
        public string DeviceType { get => this._device_type; set => this._device_type = value; }
        public string ZipCode { get => this._zip_code; set => this._zip_code = value; }
        public Source SourceType { get => this._source; set => this._source = value; }
        public AntennaMode AntennaMode { get => this._antena_mode; set => this._antena_mode = value; }
        public ServiceMode ServiceMode { get => this._service_mode; set => this._service_mode = value; }
        /// <summary>
        /// Holds JSON text as a plain string; ToJson stores it as a JSON string value and does not
        /// nest it as an object.
        /// </summary>
        public string AdditionalInfoWithJsonFormat { get => this._service_mode_custom; set => this._service_mode_custom = value; }

        /// <summary>
        /// Reads every field from the nested "config" object, not from the top level, which mirrors
        /// ToJson. A missing "config" gives a null token, and the first indexing on it throws; that
        /// exception is caught and the method returns false, as does any missing or unconvertible
        /// key.
        /// </summary>
        static internal bool FromJson(JObject in_json, out LiveMSOConfigAttribute out_config)
        {
            Utility.Logger.Debug(in_json.ToString());
            out_config = new LiveMSOConfigAttribute();

            try
            {
                // A non-object value under "config" also makes the indexing below throw, which is
                // caught and reported as false.
                JToken config = in_json["config"];
                out_config.Headend = config["strHeadend"].ToString();
                out_config.DeviceType = config["strDeviceType"].ToString();
                out_config.ZipCode = config["strZipCode"].ToString();
                // The explicit JToken to int conversion throws on a missing key or on text that is
                // not a number. The enum casts do not check the range.
                out_config.SourceType = (Source)((int)config["source"]);
                out_config.AntennaMode = (AntennaMode)((int)config["antennaMode"]);
                out_config.ServiceMode = (ServiceMode)((int)config["serviceMode"]);
                // If this key holds a nested object and not a string, ToString returns that
                // object's JSON text, so it still arrives here as a string.
                out_config.AdditionalInfoWithJsonFormat = config["str_additional_info_with_json_format"].ToString();
            }
            catch (Exception e)
            {
                string strMsg = string.Format("Exception : {0}", e);
                Utility.Logger.Error(strMsg);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the nested object first and attaches it last, so the caller's object gets one
        /// "config" key that replaces any earlier one. Top-level keys are left alone. It always
        /// returns true, but a null target throws.
        /// </summary>
        static internal bool ToJson(LiveMSOConfigAttribute in_config, ref JObject outJObject)
        {
            JObject config = new JObject();
            config["strHeadend"] = in_config.Headend;
            config["strDeviceType"] = in_config.DeviceType;
            config["strZipCode"] = in_config.ZipCode;
            config["source"] = (int)in_config.SourceType;
            config["antennaMode"] = (int)in_config.AntennaMode;
            config["serviceMode"] = (int)in_config.ServiceMode;
            config["str_additional_info_with_json_format"] = in_config.AdditionalInfoWithJsonFormat;
            outJObject["config"] = config;
            return true;
        }
    }
}
