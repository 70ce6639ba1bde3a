namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EAfdScale
    {
        AFD_SCALE_NONE = 0,   /** no scaling */
        AFD_SCALE_CCO,
        AFD_SCALE_16_9_CEN,   /** scale kernel 16:9 proportional; vertical picture position center */
        AFD_SCALE_16_9_TOP,   /** scale kernel 16:9 proportional; vertical picture position top */
        AFD_SCALE_14_9_CEN,   /** scale kernel 14:9 proportional; vertical picture position center */
        AFD_SCALE_14_9_TOP,   /** scale kernel 14:9 proportional; vertical picture position top */
        AFD_SCALE_14_9_CCO,
        AFD_SCALE_MAX,        /** max info */
    }
}
