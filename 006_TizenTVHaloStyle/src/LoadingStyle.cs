/*
 * Turns a loading style name into a Loading Attributes object whose frame list holds 36 numbered
 * PNG paths in one of four size folders under the resource path. The playback fields are the same
 * for every name, and the cases differ only in folder and file prefix. Each call builds a new
 * object and a new list.
 */
using System.Collections.Generic;

using static Tizen.TV.Halo.Loading;

namespace Tizen.TV.HaloStyle
{    
    public class LoadingStyle
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public LoadingStyle() { }
        #endregion

        #region Method
        public Attributes GetAttribute(string style)
        {
            Attributes attr = new Attributes();

            // repeatCount, fps and delay are set before the switch, so every style gets the same
            // values, including names that match no case.
            attr.repeatCount = -1;
            attr.fps = 60;
            attr.delay = 0;

            LinkedList<string> imagelst = new LinkedList<string>();


            // A name that matches no case, including null, falls to default and leaves the list
            // empty, so the caller gets zero frames.
            switch (style)
            {
                case "C_LOADING_L":
                    // Runs i from 0 to 35 inclusive, which gives 36 frames. The D2 format pads to
                    // two digits, so i = 7 gives loading_whitel_07.png and i = 35 gives
                    // loading_whitel_35.png.
                    for (int i = 0; i <= 35; i++)
                    {
                        string p = Style.GetResourcePath()
                            + "component/c_loading/loading_whitel/loading_whitel_"
                            + string.Format("{0:D2}", i)
                            + ".png";
                        imagelst.AddLast(p);
                    }
                    break;

                case "C_LOADING_M":
                    for (int i = 0; i <= 35; i++)
                    {
                        string p = Style.GetResourcePath()
                            + "component/c_loading/loading_whitem/loading_whitem_"
                            + string.Format("{0:D2}", i)
                            + ".png";
                        imagelst.AddLast(p);
                    }
                    break;

                case "C_LOADING_S":
                    for (int i = 0; i <= 35; i++)
                    {
                        string p = Style.GetResourcePath()
                            + "component/c_loading/loading_whites/loading_whites_"
                            + string.Format("{0:D2}", i)
                            + ".png";
                        imagelst.AddLast(p);
                    }
                    break;

                        case "C_LOADING_XS":
                    for (int i = 0; i <= 35; i++)
                    {
                        string p = Style.GetResourcePath()
                            + "component/c_loading/loading_whitexs/loading_whitexs_"
                            + string.Format("{0:D2}", i)
                            + ".png";
                        imagelst.AddLast(p);
                    }
                    break;

                default:
                    break;
            }

            // The list is attached after the switch, so every path returns a non-null list.
            attr.imagePathList = imagelst;

            return attr;
        }
        #endregion
    }
}
