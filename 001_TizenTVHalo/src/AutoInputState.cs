namespace Tizen.TV.Halo
{
    public enum AutoInputState : uint
    {
        AUTO_PRESS        = 0,    /**< event press status */
        AUTO_REL          = 1,    /**< event release status */
        AUTO_PRESS_RELEASE       = 2     /**< event press and release status */
    }

}
