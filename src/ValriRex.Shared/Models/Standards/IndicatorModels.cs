/*
 * Holds a user's growth standard: a header of flock size and targets with per-age lines, and a
 * view model that derives a scaled standard from a breed's base rows.
 * StandardDataPointsUserHeaderViewModel gets the targets and base rows in its constructor. Its
 * getters work out daily liveability and the ratios of the weight and FCR targets to the base row
 * at TargetAge. CalculateLineValues then builds one line view model per age. Each line's setters
 * cascade: Age sets mortality, live birds, FCR and weight; weight sets its band and cumulative
 * feed; feed sets the per-bird and bag figures. Vaccination schedule entries and their DTO sit
 * alongside.
 */
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Standards
{
    public class StandardDataPointsUserHeaderDTO
    {
        public long Id { get; set; }
        public long SiteId { get; set; }

        public int BreedId { get; set; }

        /// <summary>
        /// A required string fails on null or empty text, so the empty default is rejected until a
        /// name is entered.
        /// </summary>
        [Required(ErrorMessage = "Field is required!")]
        public string StandardName { get; set; } = "";

        public string FlockCode { get; set; } = "";

        /// <summary>
        /// Whole birds, held as a double. A valid value is 1 to 99999999.
        /// </summary>
        [Required(ErrorMessage = "Field is required!")]
        [Range(1, 99999999, ErrorMessage = "Field data is not valid!")]
        public double FlockSize { get; set; }

        /// <summary>
        /// TargetAge also sizes CalculateLineValues, which builds TargetAge + 1 lines, so 40 to 50
        /// gives 41 to 51 rows.
        /// </summary>
        [Required(ErrorMessage = "Field is required!")]
        [Range(40, 50, ErrorMessage = "Target Age must be between 40 to 50 days")]
        public int TargetAge { get; set; }

        [Required(ErrorMessage = "Field is required!")]
        [Range(1000, 4000, ErrorMessage = "Target Weight Must be between 1000 and 4000")]
        public double WeightTarget { get; set; }

        [Required(ErrorMessage = "Field is required!")]
        [Range(1, 100, ErrorMessage = "Mortality target should be between 1 and 100 birds")]
        public double MortalityTarget { get; set; }

        [Required(ErrorMessage = "Field is required!")]
        [Range(1, 3, ErrorMessage = "FCR Target should be betwen 1 and 3")]
        public double FCRTarget { get; set; }

        /// <summary>
        /// Plain stored values. Unlike the view model's matching getters, the DTO computes none of
        /// them.
        /// </summary>
        public double AverageDailyLiveability { get; set; }
        public double TargetAverageDailyLivability { get; set; }
        public double CalculationAchievableWeightPercent { get; set; }
        public double CalculationAllowableSwinginWeight { get; set; }
        public double CalculationAverageDailyLiveabilityTargetPercentage { get; set; }
        public double CalculationAverageDailyLiveabilityTarget { get; set; }
        public double CalculationAverageDailyMortalityLimit { get; set; }
        public double CalculationAchicevableFCRPercent { get; set; }
        public double CalculationAvaibleSwingFCR { get; set; }
        public bool IsBaseStandard { get; set; }
        public long BaseStandardId { get; set; }

        public List<StandardDataPointsUserLineDTO> Lines { get; set; } = new List<StandardDataPointsUserLineDTO>();

        public string CreatedBy { get; set; } = "";
        public DateTime CreatedOn { get; set; } = DateTime.Now;
        public string UserId { get; set; } = "";

        public double StandardRangePercentage { get; set; } = 5;
        public string ShortNote { get; set; } = "";
        public string BreedName { get; set; } = ""; // used for display
        public string DisplayName { get; set; } = ""; // used for display

        /// <summary>
        /// Starts with "Default" when IsBaseStandard is true and "Custom" when it is false,
        /// followed by the name, the creation day as dd-MM-yyyy and the breed in parentheses. For
        /// example, "Custom - Summer - dd-MM-yyyy - (X)" with the day filled in.
        /// </summary>
        public string DisplayTitle => IsBaseStandard ? $"Default - {StandardName} - {CreatedOn.ToString("dd-MM-yyyy")} - ({BreedName})" : $"Custom - {StandardName} - {CreatedOn.ToString("dd-MM-yyyy")} - ({BreedName})";

    }

    /// <summary>
    /// One age row of a standard. Most measures come as a value with Min and Max bounds, and
    /// LiveBirds is a whole-bird count.
    /// </summary>
    public class StandardDataPointsUserLineDTO
    {
        public long Id { get; set; }
        public long HeaderId { get; set; }

        public int Age { get; set; }

        public double BodyWeightAverageWeight { get; set; }

        public double BodyWeightAverageWeightMin { get; set; }

        public double BodyWeightAverageWeightMax { get; set; }

        public double WeightGain { get; set; }
        public double WeightGainMin { get; set; }
        public double WeightGainMax { get; set; }

        public double DailyMortalityPercentage { get; set; }

        public double DailyMortalityPercentageMin { get; set; }

        public double DailyMortalityPercentageMax { get; set; }

        public double DailyMortality { get; set; }

        public double DailyMortalityMin { get; set; }

        public double DailyMortalityMax { get; set; }

        public int LiveBirds { get; set; }
        public double FeedConsumptionCumulative { get; set; }

        public double FeedConsumptionCumulativeMin { get; set; }

        public double FeedConsumptionCumulativeMax { get; set; }

        public double FeedConsumptionCumulativePerBird { get; set; }

        public double FeedConsumptionCumulativePerBirdMin { get; set; }

        public double FeedConsumptionCumulativePerBirdMax { get; set; }

        public double FeedConsumptionCumulativeDailyPerBird { get; set; }

        public double FeedConsumptionCumulativeDailyPerBirdMin { get; set; }

        public double FeedConsumptionCumulativeDailyPerBirdMax { get; set; }

        public double FeedConsumptionCumulativeDaily { get; set; }

        public double FeedConsumptionCumulativeDailyMin { get; set; }

        public double FeedConsumptionCumulativeDailyMax { get; set; }

        public double FeedConsumptionCumulativeDailyBagsAndKg { get; set; }

        public double FeedConsumptionCumulativeDailyBagsAndKgMin { get; set; }

        public double FeedConsumptionCumulativeDailyBagsAndKgMax { get; set; }
        public double Water { get; set; }
        public double FCR { get; set; }

        public double FCRMin { get; set; }

        public double FCRMax { get; set; }

        public double FCR2 { get; set; }
    }

    /// <summary>
    /// Turns a base standard into a scaled one. Its getters are recomputed on every read and write
    /// their result into a backing field.
    /// </summary>
    public class StandardDataPointsUserHeaderViewModel
    {
        /// <summary>
        /// The base rows list is stored as passed, not copied, so later changes to it affect every
        /// lookup.
        /// </summary>
        public StandardDataPointsUserHeaderViewModel(double flockSize, int targetAge, double targetWeight, double mortalityTarget, double fcrTarget, List<StandardDataPointsUserLineDTO> listStandardDataPointsBases)
        {
            FlockSize = flockSize;
            WeightTarget = targetWeight;
            TargetAge = targetAge;
            MortalityTarget = mortalityTarget;
            FCRTarget = fcrTarget;
            LinesStandardBaseDataPoints = listStandardDataPointsBases;
        }
        public int BreedId { get; set; }
        public double FlockSize { get; set; }
        public int TargetAge { get; set; }
        public double WeightTarget { get; set; }
        public double MortalityTarget { get; set; }
        public double FCRTarget { get; set; }
        /// <summary>
        /// Ten percent band: a weight of 2000 gets Min 1800 and Max 2200. The bounds are applied
        /// inside the line setters, so changing this after lines exist leaves their bounds
        /// unchanged.
        /// </summary>
        public double CalculationAllowableSwinginWeight { get; set; } = 0.10;
        /// <summary>
        /// Swing of 2.4 percent around each line's FCR.
        /// </summary>
        public double CalculationAvaibleSwingFCR { get; set; } = 0.024;


        private double _averageDailyLiveability;
        /// <summary>
        /// The TargetAge-th root of target survival. With MortalityTarget 0.05 and TargetAge 40,
        /// 0.95^(1/40) ≈ 0.998718, a daily rate that gives 0.95 after 40 days. A MortalityTarget
        /// above 1 gives a negative base, and Math.Pow then returns NaN.
        /// </summary>
        public double AverageDailyLiveability
        {
            get
            {
                double liveabilityTarget = 1 - MortalityTarget;

                // Throws on TargetAge 0, and so does CalculationAverageDailyLiveabilityTarget,
                // which reads this getter.
                if (TargetAge == 0)
                    throw new Exception("Target Age should be equal to 0, AverageDailyLiveability calculation");

                // The exponent is computed in decimal and then converted to double.
                double exponent = (double)(1.0M / TargetAge);

                _averageDailyLiveability = Math.Pow(liveabilityTarget, exponent);
                return _averageDailyLiveability;
            }
        }

        private double _targetAverageDailyLivability;
        /// <summary>
        /// Same formula as AverageDailyLiveability, but any TargetAge of 0 or below gives 0 instead
        /// of throwing.
        /// </summary>
        public double TargetAverageDailyLivability
        {
            get
            {
                if (TargetAge > 0)
                {
                    _targetAverageDailyLivability = Math.Pow(
                        1 - MortalityTarget,
                        1 / (double)TargetAge);
                }
                else
                {
                    _targetAverageDailyLivability = 0;
                }
                return _targetAverageDailyLivability;
            }
        }


        private double _calculationAchievableWeightPercent;
        /// <summary>
        /// Ratio of the weight target to the base weight at TargetAge, rounded to 8 places. A
        /// target of 2500 over a base of 2000 gives 1.25. The result is 0 when no base row matches
        /// or its weight is 0.
        /// </summary>
        public double CalculationAchievableWeightPercent
        {
            get
            {
                _calculationAchievableWeightPercent = 0;
                double baseAverageWeight = 0;
                StandardDataPointsUserLineDTO? dataPoints = GetBaseStandardLineOnAge(TargetAge);
                if (dataPoints != null) baseAverageWeight = dataPoints.BodyWeightAverageWeight;

                if (baseAverageWeight != 0)
                    _calculationAchievableWeightPercent = Math.Round(WeightTarget / baseAverageWeight, 8);
                return _calculationAchievableWeightPercent;
            }
        }

        /// <summary>
        /// Base rows for the breed, searched by Age. These are public fields, not properties.
        /// </summary>
        public List<StandardDataPointsUserLineDTO> LinesStandardBaseDataPoints = new List<StandardDataPointsUserLineDTO>();

        /// <summary>
        /// Output of CalculateLineValues, which clears and rebuilds it on each call.
        /// </summary>
        public List<StandardDataPointsUserLineViewModel> Lines = new List<StandardDataPointsUserLineViewModel>();


        private double _calculationAverageDailyLiveabilityTargetPercentage;
        /// <summary>
        /// Same root as AverageDailyLiveability without the guard. With TargetAge 0, 1.0 / 0
        /// becomes positive infinity in double arithmetic, so no exception is thrown.
        /// </summary>
        public double CalculationAverageDailyLiveabilityTargetPercentage
        {
            get
            {
                double exponent = 1.0 / TargetAge;
                double liveabilityTarget = 1 - MortalityTarget;

                _calculationAverageDailyLiveabilityTargetPercentage = Math.Pow(liveabilityTarget, exponent);

                return _calculationAverageDailyLiveabilityTargetPercentage;
            }
        }

        /// <summary>
        /// The value that each line's Age setter raises to the line's age.
        /// </summary>
        public double CalculationAverageDailyLiveabilityTarget
        {
            get
            {
                return AverageDailyLiveability;
            }
        }
        /// <summary>
        /// Daily mortality fraction: with a liveability of 0.998718 the limit is about 0.001282.
        /// </summary>
        public double CalculationAverageDailyMortalityLimit
        {
            get
            {
                return 1 - CalculationAverageDailyLiveabilityTarget;
            }
        }
        /// <summary>
        /// Ratio of the FCR target to the base FCR at TargetAge. A target of 1.6 over a base of 1.5
        /// gives about 1.0667. It is 0 when no base row matches or its FCR is 0, which then zeroes
        /// every line's FCR.
        /// </summary>
        public double CalculationAchicevableFCRPercent
        {
            get
            {
                // targetFCR is actually the desired FCR value.
                // Feed can be fine tuned via adding or reducing the quantity of rice Husk on the final weight (barde mass of formula)
                StandardDataPointsUserLineDTO? line = GetBaseStandardLineOnAge(TargetAge);
                if (line != null)
                {
                    if (line.FCR == 0)
                    {
                        return 0;
                    }
                    return FCRTarget / line.FCR;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns the first row whose Age matches; with duplicate ages the earlier row wins.
        /// Returns null when no row matches.
        /// </summary>
        private StandardDataPointsUserLineDTO? GetBaseStandardLineOnAge(int age)
        {
            return LinesStandardBaseDataPoints.Where(x => x.Age == age).FirstOrDefault();
        }

        private StandardDataPointsUserLineDTO? GetBaseStandardLineOnFCR(double fcr)
        {
            // Matches on exact double equality, so a computed FCR that differs in its last bits
            // finds no row.
            return LinesStandardBaseDataPoints.Where(x => x.FCR == fcr).FirstOrDefault();
        }

        /// <summary>
        /// Builds one line for each age from 0 through TargetAge inclusive, so TargetAge 40 gives
        /// 41 lines.
        /// </summary>
        public void CalculateLineValues(int breedId)
        {
            Lines.Clear();

            for (int i = 0; i <= TargetAge; i++)
            {
                // The ! assumes a base row exists for every age from 0 to TargetAge. A gap makes
                // the Water read throw NullReferenceException.
                StandardDataPointsUserLineDTO linestandardbase = GetBaseStandardLineOnAge(i)!;
                StandardDataPointsUserLineViewModel? lastLine = Lines.LastOrDefault();

                // The initializer sets Age before Water. The Age setter fills mortality, live
                // birds, FCR, weight and feed through the cascade, so the header's targets and
                // base rows must already be set.
                var line = new StandardDataPointsUserLineViewModel(this)
                {
                    Age = i,
                    Water = linestandardbase.Water
                };

                // Daily feed is this line's cumulative feed minus the previous line's. Age 0 has
                // no predecessor and gets 0. For example, 4000 after 3850 gives 150.
                if (null == lastLine)
                {
                    line.FeedConsumptionCumulativeDaily = 0;
                }
                else
                {
                    line.FeedConsumptionCumulativeDaily = line.FeedConsumptionCumulative - lastLine.FeedConsumptionCumulative;
                }

                Lines.Add(line);
            }

            // Runs after every line exists. It replaces the per-bird daily value that the
            // FeedConsumptionCumulative setter wrote (based on cumulative feed) with one based on
            // the daily difference, e.g. 150 * 1000 / 9500 ≈ 15.79. With LiveBirds 0, the double
            // division yields infinity or NaN rather than an exception.
            foreach (var item in Lines)
            {
                item.FeedConsumptionCumulativeDailyPerBird = item.FeedConsumptionCumulativeDaily * 1000 / item.LiveBirds;
            }
        }

    }

    public class StandardDataPointsUserLineViewModel
    {
        /// <summary>
        /// The header is needed before any other property is set, because the setters read its
        /// targets and base rows.
        /// </summary>
        public StandardDataPointsUserLineViewModel(StandardDataPointsUserHeaderViewModel header)
        {
            HeaderObject = header;
        }
        public StandardDataPointsUserHeaderViewModel HeaderObject { get; set; }

        private int _age;
        /// <summary>
        /// When no base row exists for the age, only the age is stored.
        /// </summary>
        public int Age
        {
            get
            {
                return _age;
            }
            set
            {
                _age = value;

                StandardDataPointsUserLineDTO? linestandardbase = GetBaseStandardLineOnAge(_age);
                if (linestandardbase != null)
                {
                    // For ages above 0, cumulative mortality is 1 minus the daily liveability
                    // raised to the age. With 0.95^(1/40) daily and age 20, that is 1 - 0.95^0.5 ≈
                    // 0.0253, or 2.53 percent; for 10000 birds it gives 253 dead and 9747 live.
                    if (_age > 0)
                    {
                        double dailyLiveability = HeaderObject.CalculationAverageDailyLiveabilityTarget;

                        double cumulativeMortality = 1 - Math.Pow(dailyLiveability, Age);
                        DailyMortalityPercentage = cumulativeMortality * 100;
                        // Math.Round with 0 digits rounds halves to even, so 252.5 becomes 252.
                        // The int cast of the remainder drops any fraction.
                        DailyMortality = Math.Round(cumulativeMortality * HeaderObject.FlockSize, 0);
                        // LiveBirds and FCR are set before the weight, because the weight setter
                        // multiplies by FCR and the feed setter divides by LiveBirds.
                        LiveBirds = (int)(HeaderObject.FlockSize - DailyMortality);
                        FCR = Math.Round(linestandardbase.FCR * HeaderObject.CalculationAchicevableFCRPercent, 8);
                        BodyWeightAverageWeight = Math.Round(linestandardbase.BodyWeightAverageWeight * HeaderObject.CalculationAchievableWeightPercent, 8);
                    }
                    else
                    {
                        // Age 0 uses the base weight unscaled and leaves FCR at 0. LiveBirds is
                        // the flock size minus DailyMortality, which is still 0 on a new line.
                        BodyWeightAverageWeight = linestandardbase.BodyWeightAverageWeight;
                        LiveBirds = (int)(HeaderObject.FlockSize - DailyMortality);
                    }
                }
            }
        }

        private double _bodyWeightAverageWeight;
        public double BodyWeightAverageWeight
        {
            get
            {

                return _bodyWeightAverageWeight;
            }
            set
            {
                // Each weight change re-derives its band and the cumulative feed.
                _bodyWeightAverageWeight = value;

                // The band is the weight ± CalculationAllowableSwinginWeight, e.g. 2500 gives 2250
                // and 2750 with the default 0.10, rounded to 8 places.
                BodyWeightAverageWeightMin = Math.Round(BodyWeightAverageWeight * (1 - HeaderObject.CalculationAllowableSwinginWeight), 8);
                BodyWeightAverageWeightMax = Math.Round(BodyWeightAverageWeight * (1 + HeaderObject.CalculationAllowableSwinginWeight), 8);

                StandardDataPointsUserLineDTO? linestandardbase = GetBaseStandardLineOnAge(Age);
                if (linestandardbase != null)
                {
                    // Feed is only recomputed when the base row's FCR is non-zero. It uses this
                    // line's current FCR, so 1.6 × 2500 gives 4000.
                    if (linestandardbase.FCR != 0)
                    {
                        FeedConsumptionCumulative = Math.Round(FCR * _bodyWeightAverageWeight, 8);
                    }
                }
            }
        }
        public double BodyWeightAverageWeightMin { get; set; }

        public double BodyWeightAverageWeightMax { get; set; }
        public double DailyMortalityPercentage { get; set; }

        public double DailyMortality { get; set; }

        public int LiveBirds { get; set; }

        private double _feedConsumptionCumulative;
        /// <summary>
        /// Setting cumulative feed derives the per-bird and bag figures from the current LiveBirds.
        /// </summary>
        public double FeedConsumptionCumulative
        {
            get
            {
                return _feedConsumptionCumulative;
            }
            set
            {
                _feedConsumptionCumulative = value;

                // Feed × 1000 per live bird: 4000 with 9500 birds gives about 421.05.
                FeedConsumptionCumulativePerBird = _feedConsumptionCumulative * 1000 / LiveBirds;
                // Uses the same cumulative formula as the line above. CalculateLineValues later
                // overwrites it with a daily-based value.
                FeedConsumptionCumulativeDailyPerBird = _feedConsumptionCumulative * 1000 / LiveBirds;
                // Multiplying back by LiveBirds cancels the division, so the result is the
                // cumulative feed divided by 50: 4000 gives 80.
                FeedConsumptionCumulativeDailyBagsAndKg = LiveBirds * FeedConsumptionCumulativeDailyPerBird / 1000 / 50; // Suppossed 50 kg bags
            }
        }
        public double FeedConsumptionCumulativePerBird { get; set; }

        public double FeedConsumptionCumulativeDailyPerBird { get; set; }

        public double FeedConsumptionCumulativeDaily { get; set; }

        public double FeedConsumptionCumulativeDailyBagsAndKg { get; set; }

        public double Water { get; set; }

        private double _fcr;
        public double FCR
        {
            get
            {
                return _fcr;
            }
            // The FCR band is not rounded. 1.6 with the default 0.024 gives 1.5616 and 1.6384.
            set
            {
                _fcr = value;
                FCRMin = _fcr * (1 - HeaderObject.CalculationAvaibleSwingFCR);
                FCRMax = _fcr * (1 + HeaderObject.CalculationAvaibleSwingFCR);
            }
        }

        public double FCRMin { get; set; }

        public double FCRMax { get; set; }
        public double FCR2 { get; set; }

        #region Helpers

        /// <summary>
        /// Same lookup as the header's private helper, reached through HeaderObject because that
        /// helper is private.
        /// </summary>
        private StandardDataPointsUserLineDTO? GetBaseStandardLineOnAge(int age)
        {
            return HeaderObject.LinesStandardBaseDataPoints.Where(x => x.Age == age).FirstOrDefault();
        }

        /// <summary>
        /// Multi-line dump of every computed value, one name = value pair per line.
        /// </summary>
        public override string ToString()
        {
            return $"Age = {Age}," + Environment.NewLine +
                   $"BodyWeightAverageWeight = {BodyWeightAverageWeight}," + Environment.NewLine +
                   $"BodyWeightAverageWeightMin = {BodyWeightAverageWeightMin}," + Environment.NewLine +
                   $"BodyWeightAverageWeightMax = {BodyWeightAverageWeightMax}," + Environment.NewLine +
                   $"DailyMortalityPercentage = {DailyMortalityPercentage} ," + Environment.NewLine +
                   $"DailyMortality = {DailyMortality} ," + Environment.NewLine +
                   $"LiveBirds = {LiveBirds}," + Environment.NewLine +
                   $"FeedConsumptionCumm = {FeedConsumptionCumulative}," + Environment.NewLine +
                   $"FeedConsumptionPerBird = {FeedConsumptionCumulativePerBird}," + Environment.NewLine +
                   $"FeedConsumptionCummPerBirdDaily = {FeedConsumptionCumulativeDailyPerBird}," + Environment.NewLine +
                   $"FeedConsumptionCumm-Daily = {FeedConsumptionCumulativeDaily}," + Environment.NewLine +
                   $"FeedConsumptionCumm-DailyBagsKG = {FeedConsumptionCumulativeDailyBagsAndKg}," + Environment.NewLine +
                   $"FCR ={FCR}, FCRMin ={FCRMin}, FCRMax ={FCRMax}, FCR2 ={FCR2}," + Environment.NewLine +
                   $"Water = {Water}";
        }
        #endregion
    }

    /// <summary>
    /// A vaccination entry stored per site and breed, placed by the flock's day number. The vaccine
    /// is referenced by id, with a free-text name for other vaccines.
    /// </summary>
    public class StandardDataPointVaccination
    {
        [Key]
        public long Id { get; set; }
        public long SiteId { get; set; }
        public string? FlockCode { get; set; }
        public int FlockDayNo { get; set; }
        public int VaccineId { get; set; }
        public string? VaccineNameOther { get; set; }
        public int BreedId { get; set; }
        public string? ChickBreedOther { get; set; }
        public DateTime CreatedOn { get; set; }
        public string? CreatedBy { get; set; }
        public DateTime UpdatedOn { get; set; }
        public string? UpdatedBy { get; set; }
    }

    public class StandardDataPointVaccinationDTO
    {
        public long Id { get; set; }
        public long SiteId { get; set; }
        public string? FlockCode { get; set; }
        [Required(ErrorMessage = "Field is required.")]
        [Range(1, 50, ErrorMessage = "Field is required.")]
        public int FlockDayNo { get; set; }
        public int BreedId { get; set; }
        public int SerialNo { get; set; }

        [Required(ErrorMessage = "Field is required.")]
        [Range(0, 9999999, ErrorMessage = "Field is required.")]
        public int VaccineId { get; set; } = -1;
        public string VaccineNameOther { get; set; } = "";
        public string ChickBreedOther { get; set; } = "";
        public DateTime CreatedOn { get; set; } = DateTime.Now;
        public string CreatedBy { get; set; } = "";
        public DateTime UpdatedOn { get; set; } = DateTime.Now;
        public string UpdatedBy { get; set; } = "";
        public string VaccineName { get; set; } = "";

    }
}
