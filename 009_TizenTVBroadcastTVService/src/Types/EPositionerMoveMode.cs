namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EPositionerMoveMode
    {
        POS_MOVE_CONTINUOUS = 0,    /**< Move dish continuously until user halted.(@deprecated, This is not supported, Setter would be always failed.) */
        POS_MOVE_STEP,              /**< Move dish with predefined step.(@deprecated, This is not supported, Setter would be always failed.) */
    };
}
