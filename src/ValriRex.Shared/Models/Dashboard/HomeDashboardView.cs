/*
 * Gathers what a home dashboard shows: site, shed, supervisor and flock counts, plus supervisor,
 * site, user activity and FCR graph lists, each of which may be null.
 */
using ValriRex.Shared.Models.Sites;

namespace ValriRex.Shared.Models.Dashboard;

public class HomeDashboardView
{
    public long SiteCount { get; set; }
    public long ShedCount { get; set; }
    public long SupervisorCount { get; set; }
    public long TotalFlocksCount { get; set; }
    public long RemainingFlocksCount { get; set; }

    public List<HomeDashboardSupervisorView>? Supervisors { get; set; }
    public List<SiteDTO>? Sites { get; set; }
    
    public List<UserActivity>? UserActivities { get; set; }
    public List<DashboardFCRGraphData>? FcrGraphDatas { get; set; }
    
}
