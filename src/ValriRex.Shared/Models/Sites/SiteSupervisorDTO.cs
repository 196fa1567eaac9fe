/*
 * Carries a supervisor's user id and name for assigning to the site given by SiteId.
 */
namespace ValriRex.Shared.Models.Sites;

public class SiteSupervisorDTO
{
    public string? SupervisorUserId {get;set;}
    public string? SupervisorName {get;set;}
    public long SiteId {get;set;}
}
