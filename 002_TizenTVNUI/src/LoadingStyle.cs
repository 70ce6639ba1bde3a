/*
 * Supplies frame-animation settings for four sizes of loading indicator, each a list of 36 image
 * paths under the resource root. GetAttr sets a rate of 60 frames per second first, then picks the
 * frame folder from the style name. Every recognised style shares that rate and the 00 to 35
 * numbering, and only the folder and file prefix differ. Any other name returns null after the
 * rate has already been set on an object that is then dropped. The single instance is created
 * lazily and handed out through Instance.
 */
using Tizen.NUI;
using static Tizen.TV.NUI.Control;

namespace Tizen.TV.NUI
{
    internal class LoadingStyle : Style
    {
        /// <summary>
        /// Holds the one shared instance and stays null until Instance is first read.
        /// </summary>
        private static LoadingStyle instance = null;
        /// <summary>
        /// Private, so Instance is the only way to get an object of this type.
        /// </summary>
        private LoadingStyle()
        {
        }

        public static LoadingStyle Instance
        {
            get
            {
                // The first read creates the object, and every later read returns the same one. No
                // per-call state is kept on the style, so sharing it does not mix results between
                // callers.
                if (instance == null)
                {
                    instance = new LoadingStyle();
                }
                return instance;
            }
        }
        /// <summary>
        /// Builds a new Loading.Attributes on each call. No branch reads newSize, enlargeEnabled or
        /// highContrastEnabled, so a given name always produces the same frames, whatever the
        /// screen size or contrast setting.
        /// </summary>
        public override Attributes GetAttr(string style, Size newSize, bool enlargeEnabled, bool highContrastEnabled)
        {
            // Debug trace written on every call before the name is checked, so it appears even for
            // names that end up returning null.
            Log.Debug("TV.NUI", "loading GetAttr()");
            Loading.Attributes attr = new Loading.Attributes();
            // Set before the switch so all four styles share it. At 60 frames per second, a
            // 36-frame set takes 36 / 60 = 0.6 seconds for one pass.
            attr.FPS = 60;
            // C# compares switch strings by exact ordinal equality, so any difference in case or
            // spacing falls through to the default branch.
            switch (style)
            {
                // Extra-small white variant, with frames in the loading_whitexs folder.
                case "C_Loading_WhiteXsmall":
                    // Logs only the path of frame 00. This shows in the debug log what
                    // GetResourcePath resolved to.
                    Tizen.Log.Debug("TV.NUI", "loading path:" + GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_00.png");
                    // Thirty-six paths: index 0 holds frame 00 and index 35 holds frame 35. Array
                    // order is playback order, so an added or removed frame must keep the
                    // two-digit numbering in sequence. Each entry calls GetResourcePath again and
                    // joins the result by plain concatenation. That result must therefore end with
                    // a path separator for these relative paths to resolve.
                    attr.ImageArray = new string[] { GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_00.png",  GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_01.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_02.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_03.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_04.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_05.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_06.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_07.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_08.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_09.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_10.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_11.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_12.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_13.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_14.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_15.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_16.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_17.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_18.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_19.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_20.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_21.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_22.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_23.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_24.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_25.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_26.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_27.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_28.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_29.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_30.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_31.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_32.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_33.png",
                        GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_34.png", GetResourcePath() + "component/c_loading/loading_whitexs/loading_whitexs_35.png"};
                    // Leaves the switch so the shared return below hands back attr.
                    break;
                // Small white variant, with frames in the loading_whites folder.
                case "C_Loading_WhiteSmall":
                    // Same 36-frame layout as the extra-small set, with the loading_whites folder
                    // and file prefix. Because all four lists share the rate set above, a change
                    // to the frame count must be made in every list to keep the four sizes running
                    // at the same speed.
                    attr.ImageArray = new string[] { GetResourcePath() + "component/c_loading/loading_whites/loading_whites_00.png",  GetResourcePath() + "component/c_loading/loading_whites/loading_whites_01.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_02.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_03.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_04.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_05.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_06.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_07.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_08.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_09.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_10.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_11.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_12.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_13.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_14.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_15.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_16.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_17.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_18.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_19.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_20.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_21.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_22.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_23.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_24.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_25.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_26.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_27.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_28.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_29.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_30.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_31.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_32.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_33.png",
                        GetResourcePath() + "component/c_loading/loading_whites/loading_whites_34.png", GetResourcePath() + "component/c_loading/loading_whites/loading_whites_35.png"};
                    // Leaves the switch so the shared return below hands back attr.
                    break;
                // Medium white variant, with frames in the loading_whitem folder.
                case "C_Loading_WhiteMedium":
                    // Same 36-frame, 00 to 35 layout, using the loading_whitem folder and prefix.
                    // At the shared 60 frames per second, one pass again lasts 0.6 seconds.
                    attr.ImageArray = new string[] { GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_00.png",  GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_01.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_02.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_03.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_04.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_05.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_06.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_07.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_08.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_09.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_10.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_11.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_12.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_13.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_14.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_15.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_16.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_17.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_18.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_19.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_20.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_21.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_22.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_23.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_24.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_25.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_26.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_27.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_28.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_29.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_30.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_31.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_32.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_33.png",
                        GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_34.png", GetResourcePath() + "component/c_loading/loading_whitem/loading_whitem_35.png"};
                    // Leaves the switch so the shared return below hands back attr.
                    break;
                // Large white variant, with frames in the loading_whitel folder.
                case "C_Loading_WhiteLarge":
                    // Same 36-frame, 00 to 35 layout, using the loading_whitel folder and prefix.
                    // Only the folder and prefix set it apart from the other three sizes.
                    attr.ImageArray = new string[] { GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_00.png",  GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_01.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_02.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_03.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_04.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_05.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_06.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_07.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_08.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_09.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_10.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_11.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_12.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_13.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_14.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_15.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_16.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_17.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_18.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_19.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_20.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_21.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_22.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_23.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_24.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_25.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_26.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_27.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_28.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_29.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_30.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_31.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_32.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_33.png",
                        GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_34.png", GetResourcePath() + "component/c_loading/loading_whitel/loading_whitel_35.png"};
                    // Leaves the switch so the shared return below hands back attr.
                    break;

                // Catches every name other than the four above, including null.
                default:
                    // Returns null instead of a fallback set. A caller passing an unknown name
                    // gets no frames at all and must handle the null.
                    return null;
            }
            // Reached only from the four named cases, each of which has filled ImageArray.
            return attr;
        }
    }
}
