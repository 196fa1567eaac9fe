/*
 * Shed placement stages, in the order their numeric values run from 1 to 5.
 */
namespace ValriRex.Shared.Models.Sites
{
    public enum PlacementStages
    {
        PlacementPending = 1,
        ShedCleaning = 2,
        ShedDisinfection = 3,
        ShedPreparation = 4,
        ChicksPlaced = 5
    }
}
