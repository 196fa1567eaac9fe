/*
 * Checks how a user standard header rescales its lines to its targets. Weights, FCR and feed
 * values follow the ratio of target to the base value at the target age. Live birds fall by the
 * mortality target, and a zero target age or base FCR is handled.
 */
using ValriRex.Shared.Models.Standards;

namespace ValriRex.Shared.Tests;

public class StandardTests
{
    /// <summary>
    /// The header has 1000 birds, weight target 300, mortality 0.02 and FCR target 1.2. The line at
    /// the target age supplies the base weight of 100 and a base FCR chosen by the caller.
    /// </summary>
    private static StandardDataPointsUserHeaderViewModel Header(int targetAge, double targetAgeFcr) => new(1000, targetAge, 300, 0.02, 1.2,
    [
        new StandardDataPointsUserLineDTO { Age = 0, BodyWeightAverageWeight = 40, Water = 0.5 },
        new StandardDataPointsUserLineDTO { Age = 1, BodyWeightAverageWeight = 60, FCR = 0.9, Water = 0.6 },
        new StandardDataPointsUserLineDTO { Age = 2, BodyWeightAverageWeight = 100, FCR = targetAgeFcr, Water = 0.7 }
    ]);

    [Fact]
    public void User_standard_lines_are_scaled_to_the_targets()
    {
        var header = Header(2, 1.0);

        header.CalculateLineValues(1);

        Assert.Equal([0, 1, 2], header.Lines.Select(x => x.Age));
        Assert.Equal([0.5, 0.6, 0.7], header.Lines.Select(x => x.Water));
        // Weights after age 0 scale by 300 / 100 = 3, so 60 becomes 180. Minimum and maximum are
        // 10% either side (162 and 198), and water is left unchanged.
        Assert.Equal([40, 180, 300], header.Lines.Select(x => x.BodyWeightAverageWeight));
        Assert.Equal(162, header.Lines[1].BodyWeightAverageWeightMin, 6);
        Assert.Equal(198, header.Lines[1].BodyWeightAverageWeightMax, 6);
        Assert.Equal(2.0, header.Lines[2].DailyMortalityPercentage, 6);
        // Live birds drop by 10 a day, matching 1000 × 0.02 spread over target age 2.
        Assert.Equal([1000, 990, 980], header.Lines.Select(x => x.LiveBirds));
        // FCR scales by 1.2 / 1.0, so 0.9 becomes 1.08, with bounds 2.4% either side. Cumulative
        // feed is FCR times weight; the daily figure is the difference between days, divided by
        // live birds and scaled by 1000 per bird.
        Assert.Equal(1.08, header.Lines[1].FCR, 6);
        Assert.Equal(1.2, header.Lines[2].FCR, 6);
        Assert.Equal(1.2 * 0.976, header.Lines[2].FCRMin, 6);
        Assert.Equal(1.2 * 1.024, header.Lines[2].FCRMax, 6);
        Assert.Equal(1.08 * 180, header.Lines[1].FeedConsumptionCumulative, 6);
        Assert.Equal(1.2 * 300 - 1.08 * 180, header.Lines[2].FeedConsumptionCumulativeDaily, 6);
        Assert.Equal((1.2 * 300 - 1.08 * 180) * 1000 / 980, header.Lines[2].FeedConsumptionCumulativeDailyPerBird, 6);
    }

    [Fact]
    public void User_standard_with_target_age_zero_throws()
    {
        // A target age of zero makes the average daily mortality limit throw rather than divide by
        // zero.
        Assert.Throws<Exception>(() => Header(0, 1.0).CalculationAverageDailyMortalityLimit);
    }

    [Fact]
    public void User_standard_with_base_fcr_zero_has_achievable_fcr_zero()
    {
        var header = Header(2, 0);

        header.CalculateLineValues(1);

        // A base FCR of zero yields an achievable percent of 0 and zero FCR on every line, not a
        // division error.
        Assert.Equal(0, header.CalculationAchicevableFCRPercent);
        Assert.All(header.Lines, line => Assert.Equal(0, line.FCR));
    }
}
