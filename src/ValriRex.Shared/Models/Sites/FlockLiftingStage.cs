/*
 * Three stages for a flock lifting, where Pending is 0 and so the default.
 */
namespace ValriRex.Shared.Models.Sites;

public enum FlockLiftingStage
{
    Pending,
    Accepted,
    Rejected
}
