namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ESBTPriority
    {
        SBT_PRIORITY_ORDER = 0,    /**< Subtitle drawing by Media order. 'First come, First showed' policy */
        SBT_PRIORITY_DVB,         /**< Subtitle drawing by DVB A subtitle first. Then render TTX Subtitle */
        SBT_PRIORITY_TTX           /**< Subtitle drawing by Teletext B subtitle. If video is paused, showing TTX(B) subtitle forcelly */
    };
}
