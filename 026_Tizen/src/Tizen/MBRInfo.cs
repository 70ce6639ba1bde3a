using System.Collections.Generic;

namespace Tizen
{
    namespace TV
    {
        namespace System
        {
            namespace Mbr
            {
                /// <summary>
                /// This is MbrInfo Class
                /// </summary>
                /// <since_tizen> 8 </since_tizen>
                public class ActivityInfoUnit
                {
                    /// <value> Gets or Sets ActivityIndex.</value>
                    /// <since_tizen> 8 </since_tizen>
                    public MbrActivityIndex activityIndex { get; set; }

                    /// <value> Gets or Sets ActivityMode.</value>
                    /// <since_tizen> 8 </since_tizen>
                    public MbrActivityMode activityMode { get; set; }

                    /// <value> Gets or Sets VideoSource.</value>
                    /// <since_tizen> 8 </since_tizen>
                    public int videoSource {set; get;}

                    /// <value> Gets or Sets ActivityName.</value>
                    /// <since_tizen> 8 </since_tizen>
                    public string activityName { get; set; }

                    /// <value> Gets or Sets FirstDeviceType.</value>
                    /// <since_tizen> 8 </since_tizen>
                    public MbrDeviceType firstDeviceType { get; set; }

                    /// <value> Gets or Sets FirstBrand.</value>
                    /// <since_tizen> 8 </since_tizen>
                    public string firstBrand { get; set; }

                    /// <value> Gets or Sets SecondDeviceType.</value>
                    /// <since_tizen> 8 </since_tizen>
                    public MbrDeviceType secondDeviceType { get; set; }

                    /// <value> Gets or Sets SecondBrand.</value>
                    /// <since_tizen> 8 </since_tizen>
                    public string secondBrand { get; set; }

                    /// <value> Gets or Sets CodesetForFirst.</value>
                    /// <since_tizen> 8 </since_tizen>
                    public string codesetForFirst { get; set; }

                    /// <value> Gets or Sets CodesetForSecond.</value>
                    /// <since_tizen> 8 </since_tizen>
                    public string codesetForSecond { get; set; }

                    /// <value> Gets or Sets  SupportedKeyMapForFirst </value>
                    /// <since_tizen> 8 </since_tizen>
                    public bool[] supportedKeyMapForFirst = new bool[(int)MbrActivityValue.MaxSupportedKeyMapLen];

                    /// <value> Gets or Sets  SupportedKeyMapForSecond </value>
                    /// <since_tizen> 8 </since_tizen>
                    public bool[] supportedKeyMapForSecond = new bool[(int)MbrActivityValue.MaxSupportedKeyMapLen];

                    /// <value> Gets or Sets FirstMBRSettingMethod. </value>
                    /// <since_tizen> 8 </since_tizen>
                    public int firstMBRSettingMethod { get; set; }

                    /// <value> Gets or Sets SecondMBRSettingMethod. </value>
                    /// <since_tizen> 8 </since_tizen>
                    public int secondMBRSettingMethod { get; set; }
                }

                /// <summary>
                /// This is ChannelInfo Class
                /// </summary>
                /// <since_tizen> 8 </since_tizen>
                public class ActivityInfo
                {
                    // <value> ActivityInfoUnit List </value>
                    /// <since_tizen> 8 </since_tizen>
                    public ActivityInfoUnit[] activityInfoUnit = new ActivityInfoUnit[(int)MbrActivityIndex.MaxActivityNumber];

                    /// <value> Gets or Sets activityNumber. </value>
                    /// <since_tizen> 8 </since_tizen>
                    public int activityNumber { get; set; }

                }
            }
        }
    }
}
