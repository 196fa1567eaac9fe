/*
 * Builds chart series for one flock from its day records, medicine and vaccination entries, and a
 * table of standard values by flock day. The caller sets Flock (its ChicksCount is the starting
 * bird count) and StandardDataPoints, then calls PrepareData, which flags editable records and
 * then fills each Lst list in one pass per series. Each pass keeps its own running totals of
 * losses and feed, so the input must be in day order for the cumulative values to mean anything.
 * The lists are only appended to, so a second PrepareData call adds a second copy of every point.
 */
using ValriRex.Shared.Models.Standards;
using ValriRex.Shared.Models.SystemCore;

namespace ValriRex.Shared.Models.Sites
{
    public class GraphDataDTO
    {
        /// <summary>
        /// Must be set before PrepareData; every series subtracts losses from its ChicksCount.
        /// </summary>
        public FlockDTO Flock
        {
            get;
            set;
        }

        public List<FlockDayRecordDTO> LstFlockDayRecord
        {
            get;
            set;
        }
        public SiteShed siteShed
        {
            get;
            set;
        }


        public StandardDataPointsUserHeaderDTO StandardHeader
        {
            get;
            set;
        } = new StandardDataPointsUserHeaderDTO();


        /// <summary>
        /// Has no default, so it must be set before PrepareData, because each standard lookup calls
        /// Where on it.
        /// </summary>
        public List<StandardDataPoint> StandardDataPoints
        {
            get;
            set;
        }


        public List<GraphProductionData> LstGraphProductionData
        {
            get;
            set;
        } = new List<GraphProductionData>();


        public List<GraphMortalityData> LstGraphMortalityData
        {
            get;
            set;
        } = new List<GraphMortalityData>();


        public List<GraphFeedData> LstGraphFeedData
        {
            get;
            set;
        } = new List<GraphFeedData>();


        public List<GraphWeightData> LstGraphWeightData
        {
            get;
            set;
        } = new List<GraphWeightData>();

        /// <summary>
        /// Average weight for every day of the flock, not just the days shown; ToWeightData looks
        /// up each shown day's previous calendar date here.
        /// </summary>
        public List<GraphWeightData> LstGraphWeightData_AllDaysOfAFlock
        {
            get;
            set;
        } = new List<GraphWeightData>();


        public List<GraphWaterData> LstGraphWaterData
        {
            get;
            set;
        } = new List<GraphWaterData>();


        public List<GraphEnvironmentData> LstGraphEnvironmentData
        {
            get;
            set;
        } = new List<GraphEnvironmentData>();


        public List<GraphMedicationData> LstGraphMedicationData
        {
            get;
            set;
        } = new List<GraphMedicationData>();

        public List<GraphVaccinationData> LstGraphVaccinationData
        {
            get;
            set;
        } = new List<GraphVaccinationData>();

        /// <summary>
        /// Permissions are applied first, then each series is filled from the same record list; the
        /// medicine and vaccination lists feed only their own series. A null settingsObject skips
        /// the permission step. Any exception, including from a missing Flock or
        /// StandardDataPoints, is rethrown as "Prepare Data Failed" with the original as
        /// InnerException.
        /// </summary>
        public void PrepareData(
            List<FlockDayRecordDTO> bussinessObjects,
             List<FlockDayRecordDTO> bussinessObjects_AllDaysOfAFlock,
            List<FlockDayMedicineDTO> bussinessObjects_FlockDayMedication,
            List<FlockDayVaccinationDTO> bussinessObjects_FlockDayVaccination,
            SystemSettingModel settingsObject = null)
        {

            try
            {
                ApplyPermissionToDayRecords(bussinessObjects, settingsObject);

                ToProductionData(bussinessObjects);
                ToMortalityData(bussinessObjects);
                ToFeedData(bussinessObjects);
                ToWeightData(bussinessObjects, bussinessObjects_AllDaysOfAFlock);
                ToWaterData(bussinessObjects);
                ToEnvironmentData(bussinessObjects);
                ToMedicationData(bussinessObjects_FlockDayMedication);
                ToVaccinationData(bussinessObjects_FlockDayVaccination);


            }
            catch (Exception ex)
            {
                throw new Exception("Prepare Data Failed", ex);
            }
        }

        /// <summary>
        /// Flags as editable every record dated on or after the latest record's date minus
        /// EditingRecordDays, cut to midnight. Example: latest record on day D at 15:00 with
        /// EditingRecordDays 3 gives a cutoff of day D-3 at 00:00, so records on D-3 through D
        /// (four calendar days) are flagged. Records before the cutoff keep their flag unchanged. A
        /// null setting, an empty list, or EditingRecordDays of 0 or less changes nothing.
        /// </summary>
        private void ApplyPermissionToDayRecords(List<FlockDayRecordDTO> businessObjects, SystemSettingModel settingsObject)
        {
            try
            {
                if (settingsObject == null)
                {
                    return;
                }

                if (businessObjects.Count == 0)
                {
                    return;
                }

                // The latest record is found by date, not by list position, so the window does not
                // depend on input order.
                var maxdateRecord = businessObjects.OrderByDescending(x => x.FlockRecordDate).FirstOrDefault();

                if (maxdateRecord != null)
                {
                    if (settingsObject.EditingRecordDays > 0)
                    {
                        var FilteredDayFromMax = maxdateRecord.FlockRecordDate.AddDays((-1) * settingsObject.EditingRecordDays).Date;

                        // The records are changed in place, so the DayRecordObject references
                        // later stored in the graph lists carry the same flag.
                        businessObjects.Where(x => x.FlockRecordDate >= FilteredDayFromMax).ToList().ForEach(x => { x.PermissionIsEdit = true; });
                    }
                }

            }
            catch (Exception ex)
            {
                throw new Exception("Applying Permission Failed", ex);
            }
        }

        /// <summary>
        /// Multiplies the feed figure by 1000 and divides by alive birds: 50 for 1000 birds gives
        /// 50. Zero birds returns 0 instead of dividing by zero.
        /// </summary>
        private decimal CalcFeedConsumptionPerBird(decimal FeedConsumedInKg, decimal aliveBirds)
        {
            if (aliveBirds == 0)
                return 0;

            return (FeedConsumedInKg * 1000) / aliveBirds;
        }

        /// <summary>
        /// Same averaging as FlockDayRecordDTO.CalculateAverageWeight, rounded to two places: a
        /// total weight of 100 over 3 birds gives 33.33. Returns 0 when the day has no samples.
        /// </summary>
        private decimal CalcCurrentAverageWeight(FlockDayRecordDTO dayRecord)
        {
            int totalSampleCount = dayRecord.FlockAverageWeights.Sum(x => x.SampleCount);
            decimal totalsumweight = dayRecord.FlockAverageWeights.Sum(x => x.BirdWeight);

            if (totalSampleCount != 0)
                return System.Math.Round(totalsumweight / totalSampleCount, 2);

            return 0.0M;
        }

        /// <summary>
        /// Cumulative feed times 1000, divided by (average weight times alive birds), rounded to
        /// two places: 2000 feed, weight 1000 and 1000 birds give 2,000,000 / 1,000,000 = 2.00.
        /// Returns 0 when either weight or birds is 0, which is every day without weight samples.
        /// </summary>
        private decimal CalcFCR(decimal cummulativeFeedConsumption, decimal currentWeight, decimal aliveBirds)
        {
            decimal FeedConsumedInGram = cummulativeFeedConsumption * 1000;

            if ((currentWeight * aliveBirds) == 0)
                return 0;

            return System.Math.Round(FeedConsumedInGram / (currentWeight * aliveBirds), 2);
        }

        /// <summary>
        /// Returns the first standard point whose FlockDayNo equals the given day, or null when
        /// there is none; the series leave their standard fields empty or zero in that case.
        /// </summary>
        private StandardDataPoint GetStandardValueOn(int day)
        {
            return StandardDataPoints.Where(x => x.FlockDayNo == day).FirstOrDefault();
        }

        /// <summary>
        /// Returns exactly what GetStandardValueOn returns, null included.
        /// </summary>
        private StandardDataPoint GetStandardWeight(int day)
        {
            StandardDataPoint stdPoint = GetStandardValueOn(day);

            if (stdPoint == null)
                return null;

            return stdPoint;
        }

        /// <summary>
        /// Walks the records in list order with running sums, so mortality, feed and feed-per-bird
        /// in each point are cumulative up to that day; Weight and FCR use only that day's samples.
        /// </summary>
        private void ToProductionData(List<FlockDayRecordDTO> bussinessObjects)
        {
            decimal dailyMortality = 0;
            decimal feedConsumptionPerBird = 0;
            decimal feedConsumptionSum = 0;

            foreach (var dayRecord in bussinessObjects)
            {
                GraphProductionData productionData = new GraphProductionData();

                productionData.DayRecordObject = dayRecord;
                productionData.Dated = dayRecord.FlockRecordDate;
                productionData.Age = dayRecord.FlockDay;

                // Despite its name, dailyMortality is the running total of mortality plus culling;
                // the new point's CummulativeMortality starts at 0, so it ends up equal to that
                // total. With 1000 chicks, day 1 (5 dead, 1 culled) and day 2 (3, 0) give 6 and 9,
                // so 994 and 991 alive.
                dailyMortality += (dayRecord.DailyMortality + dayRecord.Culling);
                productionData.CummulativeMortality = productionData.CummulativeMortality + dailyMortality;

                productionData.AliveBirds = Flock.ChicksCount - productionData.CummulativeMortality;

                // Adds each day's feed per bird, figured on the birds alive after that day's
                // losses: with 1000 chicks and no losses, feed of 40 then 60 gives 40 then 100.
                feedConsumptionPerBird = feedConsumptionPerBird + CalcFeedConsumptionPerBird(dayRecord.DailyFeedConsumption, productionData.AliveBirds);

                productionData.FeedConsumptionPerBird = feedConsumptionPerBird;

                feedConsumptionSum += dayRecord.DailyFeedConsumption;
                productionData.CummulativeFeedConsumption = feedConsumptionSum;

                productionData.Weight = CalcCurrentAverageWeight(dayRecord);
                // FCR pairs cumulative feed with the same day's average weight, so a day without
                // samples gets 0 even when earlier days had weights.
                productionData.FCR = CalcFCR(feedConsumptionSum, productionData.Weight, productionData.AliveBirds);

                productionData.StandardPoint = GetStandardValueOn(productionData.Age);

                LstGraphProductionData.Add(productionData);
            }
        }

        /// <summary>
        /// Here AliveBirds is taken before this day's losses are added, so it is the count at the
        /// start of the day; the other series subtract the day's losses first. Standard values are
        /// treated as fractions of the starting chicks and rounded to whole birds.
        /// </summary>
        private void ToMortalityData(List<FlockDayRecordDTO> bussinessObjects)
        {
            decimal dailyMortality = 0;

            decimal stdMortalSum = 0;
            decimal stdMortalSumMin = 0;
            decimal stdMortalSumMax = 0;

            foreach (var dayRecord in bussinessObjects)
            {
                GraphMortalityData mortalityData = new GraphMortalityData();
                mortalityData.DayRecordObject = dayRecord;
                mortalityData.Dated = dayRecord.FlockRecordDate;
                mortalityData.Age = dayRecord.FlockDay;


                mortalityData.Mortality = dayRecord.DailyMortality;
                mortalityData.Culling = dayRecord.Culling;

                mortalityData.TotalMorality = mortalityData.Mortality + dayRecord.Culling;
                mortalityData.AliveBirds = Flock.ChicksCount - dailyMortality;

                // The running total now includes this day, and since the new point starts at 0,
                // CummulativeMortality equals it.
                dailyMortality += mortalityData.TotalMorality;
                mortalityData.CummulativeMortality += dailyMortality;

                // The percentage is of the starting chicks, not of the alive birds: 25 lost of
                // 1000 gives 2.50. When AliveBirds is 0 or below it is reported as 0.
                if (mortalityData.AliveBirds > 0)
                {
                    mortalityData.CummulativeMortalityPercent = System.Math.Round((mortalityData.CummulativeMortality / Flock.ChicksCount) * 100.00M, 2);
                }
                else
                {
                    mortalityData.CummulativeMortalityPercent = 0.0M;
                }

                var standard = GetStandardValueOn(mortalityData.Age);

                // With no standard point for this age, all Standard fields stay 0.
                if (standard != null)
                {
                    // A standard daily fraction of 0.002 with 1000 chicks gives 2 birds.
                    mortalityData.StandardMortality = System.Math.Round((Flock.ChicksCount * standard.DailyMortality), 0);
                    mortalityData.StandardMortalityMin = System.Math.Round((Flock.ChicksCount * standard.DailyMortalityMin), 0);
                    mortalityData.StandardMortalityMax = System.Math.Round((Flock.ChicksCount * standard.DailyMortalityMax), 0);

                    mortalityData.StandardMortalityCummulative = System.Math.Round((Flock.ChicksCount * standard.MortalityPercent), 0);
                    mortalityData.StandardMortalityMinCummulative = System.Math.Round((Flock.ChicksCount * standard.MortalityPercentMin), 0);
                    mortalityData.StandardMortalityMaxCummulative = System.Math.Round((Flock.ChicksCount * standard.MortalityPercentMax), 0);

                    stdMortalSum += mortalityData.StandardMortality;
                    stdMortalSumMin += mortalityData.StandardMortalityMin;
                    stdMortalSumMax += mortalityData.StandardMortalityMax;

                    // The cumulative standard fraction becomes a percent: 0.035 gives 3.50.
                    mortalityData.StandardMortalityPercent = System.Math.Round(standard.MortalityPercent * 100.0M, 2);
                    mortalityData.StandardMortalityMinPercent = System.Math.Round(standard.MortalityPercentMin * 100.0M, 2);
                    mortalityData.StandardMortalityMaxPercent = System.Math.Round(standard.MortalityPercentMax * 100.0M, 2);
                }

                LstGraphMortalityData.Add(mortalityData);
            }
        }

        /// <summary>
        /// For each day: birds alive after that day's losses, the day's feed and feed per bird, and
        /// running totals of both. The cumulative per-bird figure is the sum of the daily per-bird
        /// figures, not total feed divided by today's birds, so it shifts as the flock shrinks.
        /// </summary>
        private void ToFeedData(List<FlockDayRecordDTO> bussinessObjects)
        {
            decimal feedConsumedSum = 0;
            decimal feedConsumptionSumPerBird = 0;
            decimal mortalitySum = 0;

            foreach (var dayRecord in bussinessObjects)
            {
                GraphFeedData feedData = new GraphFeedData();

                feedData.DayRecordObject = dayRecord;
                feedData.Dated = dayRecord.FlockRecordDate;
                feedData.Age = dayRecord.FlockDay;

                mortalitySum += dayRecord.DailyMortality + dayRecord.Culling;
                feedData.AliveBirds = Flock.ChicksCount - mortalitySum;

                feedData.FeedConsumed = dayRecord.DailyFeedConsumption;
                feedData.FeedType = dayRecord.FeedType;

                feedData.FeedConsumptionPerBird = CalcFeedConsumptionPerBird(feedData.FeedConsumed, feedData.AliveBirds);
                feedConsumptionSumPerBird += feedData.FeedConsumptionPerBird;
                feedData.FeedConsumptionPerBirdCummulative = feedData.FeedConsumptionPerBirdCummulative + feedConsumptionSumPerBird;

                feedConsumedSum += feedData.FeedConsumed;
                feedData.FeedConsumedCummulative = feedConsumedSum;

                // Unlike the other series, this looks up the standard by the record's FlockDay
                // directly; the value is the same as the point's Age.
                feedData.StandardPoint = GetStandardValueOn(dayRecord.FlockDay);

                LstGraphFeedData.Add(feedData);
            }
        }

        /// <summary>
        /// Two passes: the first fills the all-days list with only date and average weight; the
        /// second builds the shown points and takes each weight gain from the all-days list, so a
        /// shown day can find a previous date that is not in the shown list.
        /// </summary>
        private void ToWeightData(List<FlockDayRecordDTO> bussinessObjects, List<FlockDayRecordDTO> bussinessObjects_AllDaysOfAFlock)
        {
            decimal mortalitySum = 0;

            foreach (var dayRecord in bussinessObjects_AllDaysOfAFlock)
            {
                GraphWeightData allDaysWeightData = new GraphWeightData();

                allDaysWeightData.Dated = dayRecord.FlockRecordDate;
                allDaysWeightData.AverageWeight = CalcCurrentAverageWeight(dayRecord);

                LstGraphWeightData_AllDaysOfAFlock.Add(allDaysWeightData);
            }


            foreach (var dayRecord in bussinessObjects)
            {
                GraphWeightData weightData = new GraphWeightData();

                weightData.DayRecordObject = dayRecord;
                weightData.Dated = dayRecord.FlockRecordDate;
                weightData.Age = dayRecord.FlockDay;

                mortalitySum += dayRecord.DailyMortality + dayRecord.Culling;
                weightData.AliveBirds = Flock.ChicksCount - mortalitySum;

                weightData.AverageWeight = CalcCurrentAverageWeight(dayRecord);

                // The first point added to the list always gets a gain of 0, even when the
                // previous day exists in the all-days list.
                if (LstGraphWeightData.Count == 0)
                {
                    weightData.WeightGain = 0;
                }
                else
                {
                    //Getting the record of last date
                    var lastDateRecord = LstGraphWeightData_AllDaysOfAFlock.Where(x => x.Dated.Date == weightData.Dated.AddDays(-1).Date).FirstOrDefault();

                    // Gain is this day's average minus that of the previous calendar date: 512.5
                    // after 480.25 gives 32.25. It is 0 when that date has no record or either day
                    // has no samples (an average of 0), so gaps never count as a drop to or from
                    // zero.
                    if (lastDateRecord != null)
                    {
                        if (lastDateRecord.AverageWeight == 0 || weightData.AverageWeight == 0)
                        {
                            weightData.WeightGain = 0;
                        }
                        else
                        {
                            weightData.WeightGain = weightData.AverageWeight - lastDateRecord.AverageWeight;
                        }
                    }
                    else
                    {
                        weightData.WeightGain = 0;
                    }

                }

                weightData.StandardPoint = GetStandardValueOn(weightData.Age);

                LstGraphWeightData.Add(weightData);
            }
        }

        /// <summary>
        /// Fills only date, age and alive birds after the day's losses; both water figures are set
        /// to 0, because FlockDayRecordDTO has no water field.
        /// </summary>
        private void ToWaterData(List<FlockDayRecordDTO> bussinessObjects)
        {
            decimal mortalitySum = 0;

            foreach (var dayRecord in bussinessObjects)
            {
                GraphWaterData waterData = new GraphWaterData();
                waterData.DayRecordObject = dayRecord;
                waterData.Dated = dayRecord.FlockRecordDate;
                waterData.Age = dayRecord.FlockDay;

                mortalitySum += dayRecord.DailyMortality + dayRecord.Culling;
                waterData.AliveBirds = Flock.ChicksCount - mortalitySum;
                waterData.WaterConsumptionPerBird = 0;
                waterData.WaterConsumptionCummulativePerBird = 0;

                LstGraphWaterData.Add(waterData);
            }
        }

        /// <summary>
        /// Copies the day's humidity and temperature readings next to the alive bird count after
        /// the day's losses; no running values apart from that count.
        /// </summary>
        private void ToEnvironmentData(List<FlockDayRecordDTO> bussinessObjects)
        {
            decimal mortalitySum = 0;

            foreach (var dayRecord in bussinessObjects)
            {
                GraphEnvironmentData environmentData = new GraphEnvironmentData();
                environmentData.DayRecordObject = dayRecord;
                environmentData.Dated = dayRecord.FlockRecordDate;
                environmentData.Age = dayRecord.FlockDay;

                mortalitySum += dayRecord.DailyMortality + dayRecord.Culling;
                environmentData.AliveBirds = Flock.ChicksCount - mortalitySum;
                environmentData.Humidity = dayRecord.Humidity;
                environmentData.SetTemperature = dayRecord.TemperatureSet;
                environmentData.ShedTemperatureMin = dayRecord.TemperatureShedMin;
                environmentData.ShedTemperatureMax = dayRecord.TemperatureShedMax;
                environmentData.OutsideTemperatureMin = dayRecord.TemperatureOutsideMin;
                environmentData.OutsideTemperatureMax = dayRecord.TemperatureOutsideMax;

                LstGraphEnvironmentData.Add(environmentData);
            }
        }

        /// <summary>
        /// Turns each medicine entry into a point that shows the Other name when it is non-blank
        /// after trimming, and the listed name otherwise. Trim is called on the Other fields, so a
        /// null there throws and fails PrepareData. Age is not set and stays 0.
        /// </summary>
        private void ToMedicationData(List<FlockDayMedicineDTO> bussinessObjects)
        {
            foreach (var dayRecord in bussinessObjects)
            {
                GraphMedicationData MedicationData = new GraphMedicationData();
                MedicationData.DayRecordObject = dayRecord;

                MedicationData.Id = dayRecord.Id;
                MedicationData.RecordDate = dayRecord.RecordDate;

                MedicationData.DiseaseName = dayRecord.DiseseNameOther.Trim() != "" ?
                                  dayRecord.DiseseNameOther :
                                  dayRecord.DiseaseName;

                MedicationData.MedicineName = dayRecord.MedicineNameOther.Trim() != "" ?
                                  dayRecord.MedicineNameOther :
                                  dayRecord.MedicineName;

                MedicationData.ShortNote = dayRecord.ShortNote;

                LstGraphMedicationData.Add(MedicationData);
            }
        }

        /// <summary>
        /// Same rule as ToMedicationData for disease, vaccine and route names: a non-blank Other
        /// name wins. A null Other field throws from Trim and fails PrepareData.
        /// </summary>
        private void ToVaccinationData(List<FlockDayVaccinationDTO> bussinessObjects)
        {
            foreach (var dayRecord in bussinessObjects)
            {
                GraphVaccinationData data = new GraphVaccinationData();
                data.DayRecordObject = dayRecord;

                data.Id = dayRecord.Id;
                data.RecordDate = dayRecord.RecordDate;

                data.DiseaseName = dayRecord.DiseaseNameOther.Trim() != "" ?
                                  dayRecord.DiseaseNameOther :
                                  dayRecord.DiseaseName;

                data.VaccineName = dayRecord.VaccinationNameOther.Trim() != "" ?
                                  dayRecord.VaccinationNameOther :
                                  dayRecord.VaccinaionName;

                data.RouteName = dayRecord.RouteNameOther.Trim() != "" ?
                                  dayRecord.RouteNameOther :
                                  dayRecord.RouteName;

                data.ShortNote = dayRecord.ShortNote;

                LstGraphVaccinationData.Add(data);
            }
        }
    }

    /// <summary>
    /// One production chart point per day record; mortality and feed values are cumulative up to
    /// that day, and Weight and FCR belong to that day alone.
    /// </summary>
    public class GraphProductionData
    {
        public FlockDayRecordDTO DayRecordObject
        {
            get;
            set;
        }
        public DateTime Dated
        {
            get;
            set;
        }

        public int Age
        {
            get;
            set;
        }

        public decimal CummulativeMortality
        {
            get;
            set;
        }

        public decimal AliveBirds
        {
            get;
            set;
        }

        public decimal FeedConsumptionPerBird
        {
            get;
            set;
        }

        public decimal CummulativeFeedConsumption
        {
            get;
            set;
        }

        public decimal Weight
        {
            get;
            set;
        }

        public decimal FCR
        {
            get;
            set;
        }

        public StandardDataPoint StandardPoint
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One mortality chart point per day record; TotalMorality is that day's mortality plus
    /// culling, and the Standard values stay 0 when no standard exists for the age.
    /// </summary>
    public class GraphMortalityData
    {
        public FlockDayRecordDTO DayRecordObject
        {
            get;
            set;
        }

        public DateTime Dated
        {
            get;
            set;
        }

        public int Age
        {
            get;
            set;
        }

        public decimal Mortality
        {
            get;
            set;
        }

        public decimal Culling
        {
            get;
            set;
        }

        public decimal TotalMorality
        {
            get;
            set;
        }

        public decimal AliveBirds
        {
            get;
            set;
        }

        public decimal CummulativeMortality
        {
            get;
            set;
        }

        public decimal CummulativeMortalityPercent
        {
            get;
            set;
        }

        public decimal StandardMortality
        {
            get;
            set;
        }

        public decimal StandardMortalityMin
        {
            get;
            set;
        }

        public decimal StandardMortalityMax
        {
            get;
            set;
        }

        public decimal StandardMortalityCummulative
        {
            get;
            set;
        }

        public decimal StandardMortalityMinCummulative
        {
            get;
            set;
        }

        public decimal StandardMortalityMaxCummulative
        {
            get;
            set;
        }

        public decimal StandardMortalityPercent
        {
            get;
            set;
        }

        public decimal StandardMortalityMinPercent
        {
            get;
            set;
        }

        public decimal StandardMortalityMaxPercent
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One feed chart point per day record, with the day's own figures and running totals.
    /// </summary>
    public class GraphFeedData
    {
        public FlockDayRecordDTO DayRecordObject
        {
            get;
            set;
        }
        public DateTime Dated
        {
            get;
            set;
        }

        public int Age
        {
            get;
            set;
        }

        public decimal AliveBirds
        {
            get;
            set;
        }

        public decimal FeedConsumptionPerBird
        {
            get;
            set;
        }

        public decimal FeedConsumptionPerBirdCummulative
        {
            get;
            set;
        }

        public decimal FeedConsumed
        {
            get;
            set;
        }

        public decimal FeedConsumedCummulative
        {
            get;
            set;
        }

        public string FeedType
        {
            get;
            set;
        }

        public StandardDataPoint StandardPoint
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Used for both weight lists; points in the all-days list have only Dated and AverageWeight
    /// set.
    /// </summary>
    public class GraphWeightData
    {
        public FlockDayRecordDTO DayRecordObject
        {
            get;
            set;
        }
        public DateTime Dated
        {
            get;
            set;
        }

        public int Age
        {
            get;
            set;
        }

        public decimal AliveBirds
        {
            get;
            set;
        }

        public decimal AverageWeight
        {
            get;
            set;
        }

        public decimal WeightGain
        {
            get;
            set;
        }

        public StandardDataPoint StandardPoint
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One water chart point per day record; the consumption values are always 0 as built by
    /// ToWaterData.
    /// </summary>
    public class GraphWaterData
    {
        public FlockDayRecordDTO DayRecordObject
        {
            get;
            set;
        }
        public DateTime Dated
        {
            get;
            set;
        }

        public int Age
        {
            get;
            set;
        }

        public decimal AliveBirds
        {
            get;
            set;
        }

        public decimal WaterConsumptionPerBird
        {
            get;
            set;
        }

        public decimal WaterConsumptionCummulativePerBird
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One environment chart point per day record, holding readings copied unchanged from it.
    /// </summary>
    public class GraphEnvironmentData
    {
        public FlockDayRecordDTO DayRecordObject
        {
            get;
            set;
        }
        public DateTime Dated
        {
            get;
            set;
        }

        public int Age
        {
            get;
            set;
        }

        public decimal AliveBirds
        {
            get;
            set;
        }

        public decimal Humidity
        {
            get;
            set;
        }

        public decimal SetTemperature
        {
            get;
            set;
        }

        public decimal ShedTemperatureMin
        {
            get;
            set;
        }

        public decimal ShedTemperatureMax
        {
            get;
            set;
        }

        public decimal OutsideTemperatureMin
        {
            get;
            set;
        }

        public decimal OutsideTemperatureMax
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One medication entry for display, with the chosen disease and medicine names;
    /// DayRecordObject keeps the source entry with both name variants.
    /// </summary>
    public class GraphMedicationData
    {
        public FlockDayMedicineDTO DayRecordObject
        {
            get;
            set;
        }
        public long Id
        {
            get;
            set;
        }

        public string DiseaseName
        {
            get;
            set;
        }

        public string MedicineName
        {
            get;
            set;
        }

        public DateTime RecordDate
        {
            get;
            set;
        }

        public int Age
        {
            get;
            set;
        }

        public string ShortNote
        {
            get;
            set;
        }

    }
}
