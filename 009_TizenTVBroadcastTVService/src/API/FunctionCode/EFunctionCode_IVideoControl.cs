/*
 * Numbers video-control operations as int values assigned implicitly from 0 in declaration order.
 * Comments and blank lines are not counted, so FC_SETSIZE is 0, FC_SETPICTURESIZE 24 and the last
 * member, FC_RESETPCPICTURE, 56. Adding a member anywhere but the end shifts the value of every
 * member after it.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IVideoControl : int
    {
        FC_SETSIZE,
        FC_GETSIZE,
        FC_SETCROPVIDEO,
        FC_GETCROPVIDEOINFO,
        FC_SETZORDER,
        FC_EXECUTECROSSTALKNR,
        FC_EXECUTECROSSTALKNRDEMO,
        FC_GETCROSSTALKNRDEMO,
        FC_SETSTILL,
        FC_GETSTILL,
        FC_CHECKSTILL,
        FC_SETASPECTRATIO,              // PIP/PSP
        FC_GETASPECTRATIO,              // PIP/PSP
        FC_SETZOOMOFFSET,
        FC_GETZOOMOFFSET,
        FC_SETDEFAULTSIZE,
        FC_GETDEFAULTSIZE,
        FC_CHECKASPECTRATIO,
        FC_GETAFD,                      // AFD
        FC_SETAFD,                      // AFD
        FC_GETXWINDOW,
        FC_GETSCREENMODE,
        FC_SETSCREENMODE,
        FC_GETDEFAULTASPECTRATIO,   // Aspect Ratio As Unofficial Service (Provide Default Aspect Ratio Info.)
        // Picture size
        FC_SETPICTURESIZE,
        /// <summary>
        /// The _2 variant is a separate member with its own value, 25, one above FC_SETPICTURESIZE
        /// at 24. The same holds for FC_GETPICTURESIZE_2 at 27, after FC_GETPICTURESIZE at 26.
        /// </summary>
        FC_SETPICTURESIZE_2,            // m_ePipSource
        FC_GETPICTURESIZE,
        FC_GETPICTURESIZE_2,            // m_ePipSource
        FC_RESETPICTURESIZE,
        // Picture On Picture : PipSize
        FC_SETZOOMSIZE,
        FC_GETZOOMSIZE,
        FC_SETZOOMPOSITION,
        FC_GETZOOMPOSITION,
        FC_SETSCREENFITOPTION,
        FC_GETSCREENFITOPTION,
        FC_CHECKPICTURESIZE,
        FC_CHECKSCREENFITOPTION,
        FC_SETSCREENFITPOSITION,
        FC_GETSCREENFITPOSITION,
        FC_CHECKSCREENFITPOSITION,
        FC_CHECKPICTURESIZESUBMENU,
        // Auto Wide
        FC_GETAUTOWIDEOPTION,
        FC_SETAUTOWIDEOPTION,
        FC_CHECKAUTOWIDESUPPORTED,

        // Panorama
        FC_GETPANORAMAOPTION,
        FC_SETPANORAMAOPTION,

        FC_SETXWINDOW,

        FC_GETAFDGEOMETRYRECTSIZE,       // Interaction between MO and VFW

        FC_SETCOARSE,
        FC_GETCOARSE,
        FC_SETFINE,
        FC_GETFINE,
        FC_SETAUTOADJUSTMENT,
        FC_GETAUTOADJUSTMENT,


        FC_SETPCPOSITION,
        FC_GETPCPOSITION,
        /// <summary>
        /// The last member, at 56; codes appended after it leave all existing values unchanged.
        /// </summary>
        FC_RESETPCPICTURE
    }
}
