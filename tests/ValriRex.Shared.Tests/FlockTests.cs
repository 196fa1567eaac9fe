/*
 * Drives flock graph preparation with three day records for days 1, 2 and 4 of a 1000-chick flock,
 * where day 3 is deliberately absent. The tests check the production, mortality, feed, weight,
 * water and environment series it fills, and how it picks medication and vaccination names. They
 * also check the edit flags it writes back onto the records, its failure when standard points are
 * null, average weight from samples, and how a flock start date rewrites line arrival times.
 */
using ValriRex.Shared.Models.Sites;
using ValriRex.Shared.Models.Standards;
using ValriRex.Shared.Models.SystemCore;

namespace ValriRex.Shared.Tests;

public class FlockTests
{
    /// <summary>
    /// Builds one day record with a single weight sample; humidity and maximum shed temperature are
    /// 60 and 30 plus the flock day, so each day's values can be told apart.
    /// </summary>
    private static FlockDayRecordDTO Day(int day, DateTime date, decimal mortality, decimal culling, decimal feed, int samples, decimal sampleWeight) => new()
    {
        FlockCode = "F-1",
        FlockDay = day,
        FlockRecordDate = date,
        DailyMortality = mortality,
        Culling = culling,
        DailyFeedConsumption = feed,
        FeedType = "Starter",
        Humidity = 60 + day,
        TemperatureShedMax = 30 + day,
        FlockAverageWeights = { new FlockDayWeightDTO { SampleCount = samples, BirdWeight = sampleWeight } }
    };

    /// <summary>
    /// Each call returns fresh record objects, so a test that mutates them cannot leak state into
    /// another.
    /// </summary>
    private static List<FlockDayRecordDTO> Days() =>
    [
        Day(1, new DateTime(2026, 11, 2), 3, 1, 20, 10, 500),
        Day(2, new DateTime(2026, 11, 3), 2, 0, 30, 10, 800),
        Day(4, new DateTime(2026, 11, 5), 1, 1, 40, 5, 600)
    ];

    /// <summary>
    /// Passes the standards through the null-forgiving operator, so the failure test can hand in
    /// null on purpose.
    /// </summary>
    private static GraphDataDTO Graph(List<StandardDataPoint>? standards) => new()
    {
        Flock = new FlockDTO { FlockCode = "F-1", ChicksCount = 1000 },
        StandardDataPoints = standards!
    };

    /// <summary>
    /// Standard points for days 1 to 4 share the same fractions, so the expected standard values do
    /// not depend on the day.
    /// </summary>
    private static List<StandardDataPoint> Standards() => Enumerable.Range(1, 4).Select(day => new StandardDataPoint
    {
        FlockDayNo = day,
        DailyMortality = 0.002m,
        DailyMortalityMin = 0.001m,
        DailyMortalityMax = 0.003m,
        MortalityPercent = 0.004m
    }).ToList();

    [Fact]
    public void Graph_data_is_prepared_from_day_medicine_and_vaccination_records()
    {
        var graph = Graph(Standards());
        var medicine = new FlockDayMedicineDTO { Id = 5, DiseaseName = "Coccidiosis", MedicineName = "Amprolium", MedicineNameOther = "Amprolium Plus" };
        var vaccination = new FlockDayVaccinationDTO { Id = 6, DiseaseName = "Newcastle", DiseaseNameOther = "ND", VaccinaionName = "Lasota", RouteName = "Eye drop" };

        graph.PrepareData(Days(), Days(), [medicine], [vaccination]);

        var production = graph.LstGraphProductionData;
        // Losses are mortality plus culling: 3+1=4, then 2+0=2, then 1+1=2. That gives cumulative
        // losses of 4, 6 and 8, and birds alive after each day of 1000-4=996, 994 and 992.
        Assert.Equal([4m, 6m, 8m], production.Select(x => x.CummulativeMortality));
        Assert.Equal([996m, 994m, 992m], production.Select(x => x.AliveBirds));
        // Cumulative per-bird feed adds each day's feed times 1000, divided by the birds alive
        // after that day.
        Assert.Equal(20m * 1000 / 996 + 30m * 1000 / 994, production[1].FeedConsumptionPerBird);
        Assert.Equal([20m, 50m, 90m], production.Select(x => x.CummulativeFeedConsumption));
        Assert.Equal([50m, 80m, 120m], production.Select(x => x.Weight));
        // FCR is cumulative per-bird feed over sample weight, rounded to two places. Day 1 is
        // 20.08/50 ≈ 0.40; day 2 is 50.26/80 ≈ 0.63; day 4 is (50.26+40.32)/120 ≈ 0.76.
        Assert.Equal([0.40m, 0.63m, 0.76m], production.Select(x => x.FCR));
        // The third record is flock day 4, so the standard point is matched by day number, not by
        // position in the record list.
        Assert.Same(graph.StandardDataPoints[3], production[2].StandardPoint);

        var mortality = graph.LstGraphMortalityData;
        // Unlike the production series, the mortality series reports birds alive before each day's
        // losses, so it starts at the full 1000. The percentages are cumulative losses over 1000:
        // 4, 6 and 8 give 0.40, 0.60 and 0.80.
        Assert.Equal([4m, 2m, 2m], mortality.Select(x => x.TotalMorality));
        Assert.Equal([1000m, 996m, 994m], mortality.Select(x => x.AliveBirds));
        Assert.Equal([0.40m, 0.60m, 0.80m], mortality.Select(x => x.CummulativeMortalityPercent));
        // The standard fractions are scaled by the 1000 chicks: 0.002 gives 2 and 0.001 and 0.003
        // give 1 and 3. The cumulative value is 0.004 × 1000 = 4, and the percent is 0.004 × 100 =
        // 0.40.
        Assert.Equal((2m, 1m, 3m, 4m, 0.40m), (mortality[0].StandardMortality, mortality[0].StandardMortalityMin,
            mortality[0].StandardMortalityMax, mortality[0].StandardMortalityCummulative, mortality[0].StandardMortalityPercent));

        var feed = graph.LstGraphFeedData;
        Assert.Equal([996m, 994m, 992m], feed.Select(x => x.AliveBirds));
        Assert.Equal(feed.Select(x => x.AliveBirds), graph.LstGraphWeightData.Select(x => x.AliveBirds));
        Assert.Equal(feed.Select(x => x.AliveBirds), graph.LstGraphWaterData.Select(x => x.AliveBirds));
        Assert.Equal(feed.Select(x => x.AliveBirds), graph.LstGraphEnvironmentData.Select(x => x.AliveBirds));
        Assert.Equal(90m, feed[2].FeedConsumedCummulative);
        Assert.Equal(feed.Sum(x => x.FeedConsumptionPerBird), feed[2].FeedConsumptionPerBirdCummulative);

        // Day 2 gains 80 − 50 = 30. The first record and day 4, whose day 3 has no record, are
        // expected to gain zero.
        Assert.Equal([0m, 30m, 0m], graph.LstGraphWeightData.Select(x => x.WeightGain));
        Assert.Equal(3, graph.LstGraphWeightData_AllDaysOfAFlock.Count);
        Assert.Equal([61m, 62m, 64m], graph.LstGraphEnvironmentData.Select(x => x.Humidity));
        Assert.Equal(34m, graph.LstGraphEnvironmentData[2].ShedTemperatureMax);

        var medication = Assert.Single(graph.LstGraphMedicationData);
        // The "other" text fields win over the plain names when both are filled, for medicine and
        // for vaccine disease alike.
        Assert.Equal(("Coccidiosis", "Amprolium Plus"), (medication.DiseaseName, medication.MedicineName));
        var vaccine = Assert.Single(graph.LstGraphVaccinationData);
        Assert.Equal(("ND", "Lasota", "Eye drop"), (vaccine.DiseaseName, vaccine.VaccineName, vaccine.RouteName));
    }

    [Fact]
    public void Graph_edit_permission_covers_the_editing_days_before_the_latest_record()
    {
        var withSettings = Days();
        var withoutSettings = Days();

        // The same list is passed as both record arguments, because preparation writes
        // PermissionIsEdit back onto these record objects.
        Graph(Standards()).PrepareData(withSettings, withSettings, [], [], new SystemSettingModel { EditingRecordDays = 2 });
        Graph(Standards()).PrepareData(withoutSettings, withoutSettings, [], []);

        // With two editing days, only records within two days of the latest record date become
        // editable. The first record is three days back and stays locked; without settings, none
        // are editable.
        Assert.Equal([false, true, true], withSettings.Select(x => x.PermissionIsEdit));
        Assert.All(withoutSettings, x => Assert.False(x.PermissionIsEdit));
    }

    [Fact]
    public void Graph_without_standard_points_fails()
    {
        // Preparation reports the missing standards as a plain Exception with a fixed message, not
        // as a null reference error.
        var error = Assert.Throws<Exception>(() => Graph(null).PrepareData(Days(), Days(), [], []));

        Assert.Equal("Prepare Data Failed", error.Message);
    }

    [Fact]
    public void Average_weight_divides_sampled_weight_by_sample_count()
    {
        var record = new FlockDayRecordDTO
        {
            FlockAverageWeights = { new FlockDayWeightDTO { SampleCount = 10, BirdWeight = 500 }, new FlockDayWeightDTO { SampleCount = 5, BirdWeight = 400 } }
        };

        // Weights are pooled across samples: (500 + 400) / (10 + 5) = 60, not the mean of the
        // per-sample averages 50 and 80.
        Assert.Equal(60m, record.CalculateAverageWeight());
        Assert.Equal(80m, record.FlockAverageWeights[1].AverageWeight);
        // No samples, or a sample count of zero, yields 0 instead of a division error.
        Assert.Equal(0m, new FlockDayRecordDTO().CalculateAverageWeight());
        Assert.Equal(0m, new FlockDayWeightDTO { BirdWeight = 400 }.AverageWeight);
    }

    [Fact]
    public void Flock_start_date_moves_line_arrivals_to_that_day()
    {
        // The lines are listed before FlockStartDate in the initializer, so the start-date setter
        // already sees all three lines when it rewrites them.
        var flock = new FlockDTO
        {
            FlockLines =
            {
                new FlockLineDTO { LineNo = 1, ChicksCount = 500, ArrivalDateTime = new DateTime(2026, 1, 1, 8, 30, 15) },
                new FlockLineDTO { LineNo = 2, ChicksCount = 300, ArrivalDateTime = new DateTime(2026, 1, 2, 17, 5, 0) },
                new FlockLineDTO { LineNo = 3, ChicksCount = 0, ArrivalDateTime = new DateTime(2026, 1, 3, 9, 0, 0) }
            },
            FlockStartDate = new DateTime(2026, 11, 10, 6, 0, 0)
        };

        var lines = flock.FlockLines.ToList();
        Assert.Equal(new DateTime(2026, 11, 10, 8, 30, 15), lines[0].ArrivalDateTime);
        Assert.Equal(new DateTime(2026, 11, 10, 17, 5, 0), lines[1].ArrivalDateTime);
        // The line with zero chicks takes the start date-time itself. The others keep their own
        // time of day on the start day.
        Assert.Equal(new DateTime(2026, 11, 10, 6, 0, 0), lines[2].ArrivalDateTime);
        Assert.All(lines, line =>
        {
            // Every line's arrival range runs from midnight one day before the start day to
            // midnight one day after it.
            Assert.Equal("2026-11-09 00:00:00", line.ArrivalDateAttribute["min"]);
            Assert.Equal("2026-11-11 00:00:00", line.ArrivalDateAttribute["max"]);
        });
    }
}
