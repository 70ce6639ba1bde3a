namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EPositionerCommand
    {
        POSITIONER_HALT = 0,            // Stop moving the Dish. (This command is formerly defined as DISEQC_HALT.)
        POSITIONER_LIMITSOFF,           // Disable Limit. (This command is formerly defined as DISEQC_LIMITS_OFF.)
        POSITIONER_LIMITE,              // Set East Limit. (This command is formerly defined as DISEQC_LIMITS_E.)
        POSITIONER_LIMITW,              // Set West Limit. (This command is formerly defined as DISEQC_LIMITS_W.)
        POSITIONER_DRIVEE,              // Moves the Dish East up to 128-step. (This command is formerly defined as DISEQC_DRIVE_E.)
        POSITIONER_DRIVEW,              // Moves the Dish West up to 128-step. (This command is formerly defined as DISEQC_DRIVE_W.)
        POSITIONER_STORENN,             // Stores NN Position (This command is formerly defined as DISEQC_MEMORY_STORENN.)
        POSITIONER_GOTONN,              // Moves the Dish to NN position. (This command is formerly defined as DISEQC_GOTO_NN.)
        POSITIONER_DIRECT,              // Directly moves the Dish for a single step.
    };
}
