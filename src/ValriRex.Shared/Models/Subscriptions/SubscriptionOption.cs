/*
 * Defines a subscription plan a user can pick: name, flock count, charges, features, and flags for
 * popular, published and promotional plans, including whether a promotion may be used once per
 * user. The DTO adds form validation and two display flags.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Subscriptions
{
    public class SubscriptionOption
    {
        [Key]
        public long Id { get; set; }

        public string Name { get; set; }

        public int FlockCount { get; set; }

        public decimal Charges { get; set; }

        public string Features { get; set; }

        public bool IsPopular { get; set; }

        public bool IsPublished { get; set; }

        public bool IsPromotional { get; set; }

        public bool IsPromotionalUsedOnceForUser { get; set; }

        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public DateTime UpdatedOn { get; set; }

        public string UpdatedBy { get; set; }

    }
    public class SubscriptionOptionDTO
    {
        public long Id { get; set; }

        /// <summary>
        /// Name must be 3 to 70 characters. The same message covers both the too-short and too-long
        /// cases.
        /// </summary>
        [Required]
        [StringLength(70, ErrorMessage = "Subscription Option Name must be between 3 and 70 letters", MinimumLength = 3)]
        public string Name { get; set; }

        /// <summary>
        /// Rejects 0 and negative counts, so each option grants at least one flock.
        /// </summary>
        [Range(1, int.MaxValue, ErrorMessage = "The FlockCount field must be a positive integer.")]
        [Required]
        public int FlockCount { get; set; }
        [Required]
        public decimal Charges { get; set; }

        [Required]
        [StringLength(250, ErrorMessage = "Features must be between 3 and 250 letters", MinimumLength = 3)]
        public string Features { get; set; }

        public bool IsPopular { get; set; }
        public bool IsPublished { get; set; }
        public bool IsPromotional { get; set; }

        public bool IsPromotionalUsedOnceForUser { get; set; }

        /// <summary>
        /// A separate property from IsPromotional. Setting one does not change the other.
        /// </summary>
        public bool IsPermotional { get; set; }


        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public DateTime UpdatedOn { get; set; }

        public string UpdatedBy { get; set; }

        /// <summary>
        /// DisplayAlreadyAvailableMsg is the exact negation of this flag, so exactly one of the two
        /// is true.
        /// </summary>
        public bool IsSubscriptionAvailableForUse { get; set; }

        public bool DisplayAlreadyAvailableMsg => !this.IsSubscriptionAvailableForUse;

        public bool IsFreeBannerVisible
        {
            get
            {
                // Both tests are exact. Charges of 0 with Name "promotional" in lower case gives
                // false, and a Name of "Promotional" with Charges 0.01 also gives false.
                if (Charges == 0 && Name == "Promotional")
                {
                    return true;
                }
                else { return false; }
            }
        }
    }
}
