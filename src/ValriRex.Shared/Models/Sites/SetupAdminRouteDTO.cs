/*
 * Transfer shape of a route entry; new instances start active with an empty name.
 */
namespace ValriRex.Shared.Models.Sites;

public class SetupAdminRouteDTO
{
    public int Id { get; set; }

    public string AdminRouteName { get; set; } = "";
    public bool IsActive { get; set; } = true;
}
