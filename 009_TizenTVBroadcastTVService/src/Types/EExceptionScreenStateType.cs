/*
 * Lists exception screen state types, numbered 0 to 4 from SCREENTYPE_MLS to SCREENTYPE_WIDEMODEL.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EExceptionScreenStateType
    {
        SCREENTYPE_MLS = 0,
        SCREENTYPE_MHL,
        SCREENTYPE_PC,
        SCREENTYPE_3DEFFECT,
        SCREENTYPE_WIDEMODEL
    }
}
