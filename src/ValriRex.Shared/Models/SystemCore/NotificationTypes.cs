/*
 * Notification severity levels: none, warning or alert.
 */
namespace ValriRex.Shared.Models.SystemCore
{
    public enum NotificationTypes
    {
        NA,
        Warning,
        Alert
    }
}
