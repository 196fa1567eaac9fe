/*
 * Holds a user's id and name, and both default to empty strings.
 */
namespace ValriRex.Shared.Auth;

public class CurrentUser
{
    public string UserId { get; set; } = "";
    public string UserName { get; set; } = "";
}
