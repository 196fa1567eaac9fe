/*
 * The lifting states a shed's flock moves through, starting from no lifting.
 */
namespace ValriRex.Shared.Models.Sites;

public enum ShedFlockLiftingStage
{
    NoLifting,
    LiftingRequested,
    LiftingStarted,
    LiftingStopped
}
