/*
 * Runs the data-annotation rules on site, day-record and user-standard transfer objects and checks
 * which member names fail.
 */
using System.ComponentModel.DataAnnotations;
using ValriRex.Shared.Models.Sites;
using ValriRex.Shared.Models.Standards;

namespace ValriRex.Shared.Tests;

public class ValidationTests
{
    /// <summary>
    /// TryValidateObject with validateAllProperties checks every annotated property, not only the
    /// required ones, and the failing member names are collected.
    /// </summary>
    private static List<string> InvalidMembers(object model)
    {
        var results = new List<ValidationResult>();
        Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
        return results.SelectMany(x => x.MemberNames).ToList();
    }

    [Fact]
    public void Site_title_must_be_at_least_three_letters()
    {
        var site = new SiteDTO { SiteTitle = "North Farm", SiteAddress = "Canal Road", City = "Multan" };
        Assert.Empty(InvalidMembers(site));

        site.SiteTitle = "NF";
        // Two letters fail the three-letter minimum, and only SiteTitle is reported.
        Assert.Equal([nameof(SiteDTO.SiteTitle)], InvalidMembers(site));
    }

    [Fact]
    public void Day_record_without_feed_is_invalid()
    {
        var record = new FlockDayRecordDTO { FlockCode = "F-1", FeedType = "Starter", FlockAverageWeightValue = 50 };

        // Every other required member is filled, so the missing daily feed is the only failure.
        Assert.Equal([nameof(FlockDayRecordDTO.DailyFeedConsumption)], InvalidMembers(record));
    }

    [Fact]
    public void User_standard_outside_its_target_age_range_is_invalid()
    {
        var standard = new StandardDataPointsUserHeaderDTO
        {
            StandardName = "Summer", FlockSize = 1000, TargetAge = 45, WeightTarget = 2500, MortalityTarget = 5, FCRTarget = 1.6
        };
        Assert.Empty(InvalidMembers(standard));

        standard.TargetAge = 30;
        // A target age of 45 passes, but 30 falls outside the allowed range and fails on TargetAge
        // alone.
        Assert.Equal([nameof(StandardDataPointsUserHeaderDTO.TargetAge)], InvalidMembers(standard));
    }
}
