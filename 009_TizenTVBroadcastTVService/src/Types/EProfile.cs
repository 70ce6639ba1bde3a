namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EProfile
    {
        PROFILE_TYPE_UNKNOWN = 0,
        PROFILE_TYPE_MAIN = 1, /* MAIN_MPEG profile */
        PROFILE_TYPE_PIP = 101, /* MAIN_MPEG profile */
        PROFILE_TYPE_DUAL = 201, /* MAIN_MPEG profile */
        PROFILE_TYPE_RECORD = 301, /* RECORD_MPEG profile, Real Record current profile */
        PROFILE_TYPE_ANALYSIS = 401, /* MAIN_MPEG ANALYSIS profile */
        PROFILE_TYPE_MEDIA = 601,       /* MEDIA PLAYBACK THTREAD */
        PROFILE_TYPE_BACKGROUND = 701,     /*_PLAY */
        PROFILE_TYPE_MAX = 65535,
    };
}
