/*
 * A dashboard view pairing a supervisor's user id with the display name.
 */
namespace ValriRex.Shared.Models.Dashboard;

public class HomeDashboardSupervisorView
{
    public string SupervisorUserId { get; set; } = "";
    public string SupervisorName { get; set; } = "";
}
