using System.Text;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService Source Option PC.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESourceOptionPC
    {
        SOURCE_OPTION_SOURCE_NAME = 0x00, /**< Source option source name */
        SOURCE_OPTION_PC_IMAGE_COARSE, /**< Source option PC Image Coarse */
        SOURCE_OPTION_PC_IMAGE_FINE, /**< Source option PC Image Fine */
        SOURCE_OPTION_PC_AUTO_ADJUST, /**< Source option PC Auto Adjust */
        SOURCE_OPTION_PC_POSITION_CALIBRATION, /**< Source option PC Calibration */
        SOURCE_OPTION_PC_RESET, /**< Source option PC Reset */
        SOURCE_OPTION_PC_DPMS, /**< Source option PC DPMS */
        SOURCE_OPTION_PC_CHECK, /**< Source option PC Check */
        SOURCE_OPTION_SCART_STATE, /**< Source option Scart state */
        SOURCE_OPTION_DECODER_PCRERRORS, /**< Source option Decoder PCR Errors */
        SOURCE_OPTION_DECODER_PTSERRORS, /**< Source option Decoder PTSError */
        SOURCE_OPTION_CAM_ERROR_STATE, /**< Source option Cam Error state */
        SOURCE_OPTION_MAX, /**< Source option MAX */
    }
}
