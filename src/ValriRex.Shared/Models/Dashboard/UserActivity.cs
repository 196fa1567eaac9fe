/*
 * One dashboard activity entry: who did what, and when.
 */
namespace ValriRex.Shared.Models.Dashboard;

public class UserActivity
{
    public string UserName { get; set; } = "";
    public string Activity { get; set; } = "";
    public DateTime CreatedOn { get; set; }
}
