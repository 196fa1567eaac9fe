/*
 * The statuses a subscription invoice can carry, from requested through paid or cancelled.
 */
namespace ValriRex.Shared.Models.Subscriptions
{
    public enum SubscriptionInvoiceStatus
    {
        Requested,
        Pending,
        InProcess,
        Cancelled,
        Paid
    }
}
