/*
 * Models shed placement records and steps through placement stages. SiteShedPlacement is the
 * stored row, linked to its shed by SiteShedId, and holds the stage as an enum name.
 * SiteShedPlacementDTO adds an enum stage code and limits for moving forward or back.
 * SiteShedPlacementDTO_NextPreviousStages runs each assigned stage name through the string
 * extensions, which step one place through the PlacementStages values and stop at the first and
 * the last.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites
{
    public class SiteShedPlacement
    {

        [Key]
        public long Id { get; set; }


        /// <summary>
        /// Marks SiteShedId as the foreign key of the SiteShedHead navigation.
        /// </summary>
        [ForeignKey(nameof(SiteShedHead))]
        public long SiteShedId { get; set; }

        public SiteShed? SiteShedHead { get; set; }


        public bool PlacementIsChecked { get; set; } = false;

        public string PlacementStage { get; set; } = PlacementStages.PlacementPending.ToString();


        /// <summary>
        /// Defaults are UTC plus a fixed five hours, taken when each instance is created.
        /// </summary>
        public DateTime PlacementDate { get; set; } = DateTime.UtcNow.AddHours(5);

        public string? PlacementRemarks { get; set; }

        public string CreatedBy { get; set; } = "";

        public DateTime CreatedOn { get; set; } = DateTime.UtcNow.AddHours(5);
    }

    public class SiteShedPlacementDTO
    {
        #region Placement
        public long Id { get; set; }

        public long SiteShedId { get; set; }

        public bool PlacementIsChecked { get; set; } = false;

        /// <summary>
        /// The step properties read only this code, not the PlacementStage string, and nothing here
        /// keeps the two in step.
        /// </summary>
        public PlacementStages PlacementStageCode { get; set; }

        public string PlacementStage { get; set; } = PlacementStages.PlacementPending.ToString();

        public DateTime PlacementDate { get; set; } = DateTime.UtcNow.AddHours(5);
        public DateTime PlacementDateLimitMin { get; set; } = DateTime.UtcNow.AddHours(5);
        public string? PlacementRemarks { get; set; }

        public string CreatedBy { get; set; } = "";

        public DateTime? CreatedOn { get; set; }

        public bool IsNextStepAvailable
        {
            // Comparisons use the enum's underlying values, so forward stops at ChicksPlaced and
            // back stops at PlacementPending.
            get { return (PlacementStageCode < PlacementStages.ChicksPlaced); }
        }
        public bool IsBackStepAvailable
        {
            get { return (PlacementStageCode > PlacementStages.PlacementPending); }
        }
        #endregion Placement


    }
    public class SiteShedPlacementDTO_NextPreviousStages
    {
        private string currentPlacementStagePrevious = PlacementStages.PlacementPending.ToString();
        private string currentPlacementStageNext = PlacementStages.PlacementPending.ToString();
        public string CurrentPlacementStagePrevious
        {
            get
            {
                return currentPlacementStagePrevious;
            }
            set
            {

                // The setter stores the stage before the assigned one, not the value itself, so
                // reading back returns something other than what was set.
                currentPlacementStagePrevious = value.GetPreviousEnumValue();
            }

        }
        public string CurrentPlacementStageNext
        {
            get
            {
                return currentPlacementStageNext;
            }
            set
            {
                currentPlacementStageNext = value.GetNextEnumValue();
            }

        }
    }

    public static class Extensions
    {
        /// <summary>
        /// Names must match case; a string that does not parse throws ArgumentException.
        /// </summary>
        public static string GetPreviousEnumValue(this string input)
        {
            if (!Enum.TryParse(input, out PlacementStages enumValue))
            {
                throw new ArgumentException("Invalid enum value");
            }

            var enumValues = (PlacementStages[])Enum.GetValues(typeof(PlacementStages));
            int currentIndex = Array.IndexOf(enumValues, enumValue);
            // In C# the remainder of -1 keeps its sign, so from the first stage this gives -1, and
            // the clamp keeps index 0 rather than wrapping to the last.
            int previousIndex = (currentIndex - 1) % enumValues.Length;

            if (previousIndex < 0)
                previousIndex = 0;

            return enumValues[previousIndex].ToString();
        }

        public static string GetNextEnumValue(this string input)
        {
            if (!Enum.TryParse(input, out PlacementStages enumValue))
            {
                throw new ArgumentException("Invalid enum value");
            }

            var enumValues = (PlacementStages[])Enum.GetValues(typeof(PlacementStages));
            int currentIndex = Array.IndexOf(enumValues, enumValue);
            int nextIndex = currentIndex + 1;

            // From the last stage the index is held at the end, so the last stage returns itself.
            if (nextIndex >= enumValues.Length)
                nextIndex = enumValues.Length - 1;

            return enumValues[nextIndex].ToString();
        }

    }

}
