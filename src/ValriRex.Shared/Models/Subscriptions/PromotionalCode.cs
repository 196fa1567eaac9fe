/*
 * Represents a one-use promotional code tied to a subscription option, tracking who made it,
 * whether and when it was used and by whom, and whether it is active. The DTO mirrors it with
 * non-null defaults.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Subscriptions
{
    public class PromotionalCode
    {
        [Key]
        public long Id { get; set; }
        public long SubscriptionId { get; set; }
        /// <summary>
        /// Binds this navigation to the SubscriptionId scalar, so SubscriptionId holds a
        /// SubscriptionOption key, not a Subscription key.
        /// </summary>
        [ForeignKey("SubscriptionId")]
      public SubscriptionOption SubScriptionOptionObject { get; set; }
        public string ReadablePromotionalCode { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public bool IsUsed { get; set; }
        public DateTime UsedOn { get; set; }
        public string UsedByUserId { get; set; }
        public bool Active { get; set; }
    }
    public class PromotionalCodeDTO
    {
        public long Id { get; set; }
        public long SubscriptionId { get; set; }
        /// <summary>
        /// The DTO starts with a new option object, empty strings, Active set to true, and both
        /// dates set to DateTime.Now (local time) when it is created.
        /// </summary>
        public SubscriptionOptionDTO SubScriptionObject { get; set; } = new SubscriptionOptionDTO();
        public string ReadablePromotionalCode { get; set; } = "";
        public DateTime CreatedOn { get; set; } = DateTime.Now;
        public string CreatedBy { get; set; } = "";
        public bool IsUsed { get; set; }
        public DateTime UsedOn { get; set; } = DateTime.Now;
        public string UsedByUserId { get; set; } = "";
        public bool Active { get; set; } = true;
    }
}
