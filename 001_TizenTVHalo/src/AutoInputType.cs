namespace Tizen.TV.Halo
{
    public enum AutoInputType : uint
    {
        AUTO_EVENT_REL = 0, /**< event rel type */
        AUTO_EVENT_KEY,     /**< event key type */
        AUTO_EVENT_ABS,     /**< event abs type */
        AUTO_EVENT_BUTTON   /**< event button type */
    }

}
