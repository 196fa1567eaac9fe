/*
 * Checks the totals, icon classes and display flags on site and shed transfer objects. A site sums
 * or maximises values over its sheds and raises change notifications. It picks an icon level
 * across its sheds and falls back to zeros and plain icons with no sheds. A shed derives its flags
 * from age, alive count, status text, missing days, vaccination dates, flock count and the
 * placement flag.
 */
using ValriRex.Shared.Models.Sites;

namespace ValriRex.Shared.Tests;

public class SiteTests
{
    /// <summary>
    /// Colour classes are built as a prefix plus a level such as ok, warning or alert, which the
    /// icon properties read back.
    /// </summary>
    private static SiteShedDTO Shed(long alive, decimal mortality, decimal culling, decimal weight, decimal fcr, int age, string level = "ok") => new()
    {
        CurrentFlockAliveChicksCount = alive,
        CurrentMortality = mortality,
        CurrentCulling = culling,
        CurrentWeight = weight,
        CurrentFeedEfficiency = fcr,
        CurrentFlockAge = age,
        CurrentMortalityColorClass = $"mortality_{level}",
        CurrentWeightColorClass = $"avgweight_{level}",
        CurrentFeedEfficiencyColorClass = $"feedconversion_{level}"
    };

    [Fact]
    public void Site_totals_sum_and_take_the_highest_over_its_sheds()
    {
        var site = new SiteDTO { Sheds = { Shed(900, 30, 5, 1.8m, 1.4m, 21), Shed(1900, 60, 10, 2.1m, 1.6m, 28) } };
        var changed = new List<string?>();
        site.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        site.CalculateTotals();

        // Birds are 900 + 1900 = 2800. Mortality plus culling is 30 + 60 + 5 + 10 = 105, so 2800 −
        // 105 = 2695 birds remain alive.
        Assert.Equal(2800, site.BirdsCount);
        Assert.Equal(105m, site.MortalityPercentage);
        Assert.Equal(2695, site.AliveBirds);
        // Weight, FCR and age are not averaged: each takes the largest shed value.
        Assert.Equal(2.1m, site.AverageWeight);
        Assert.Equal(1.6m, site.FCR);
        Assert.Equal(28, site.ShedMaxAge);
        // CalculateTotals raises PropertyChanged for the totals and for the icon properties.
        Assert.Contains(nameof(SiteDTO.BirdsCount), changed);
        Assert.Contains(nameof(SiteDTO.ShedMaxAge), changed);
        Assert.Contains(nameof(SiteDTO.MortalitySiteIconStatus), changed);
    }

    [Theory]
    [InlineData("alert", "warning", "iconwarning")]
    [InlineData("ok", "alert", "iconalert")]
    [InlineData("ok", "ok", "icon")]
    public void Site_icons_pick_warning_before_alert_before_ok(string first, string second, string expected)
    {
        // Per the cases, any warning shed makes the site icon a warning, otherwise any alert makes
        // it an alert, otherwise it is plain. The shed prefixes avgweight_ and feedconversion_
        // become weight_ and fcr_ at site level.
        var site = new SiteDTO { Sheds = { Shed(1, 0, 0, 1, 1, 1, first), Shed(1, 0, 0, 1, 1, 1, second) } };

        site.CalculateTotals();

        Assert.Equal($"mortality_{expected}", site.MortalitySiteIconStatus);
        Assert.Equal($"weight_{expected}", site.AvgWeightIconStatus);
        Assert.Equal($"fcr_{expected}", site.FCRSiteIconStatus);
    }

    [Fact]
    public void Site_without_sheds_gets_zeros_and_plain_icons()
    {
        // A site whose Sheds collection is empty still computes, giving zeros and plain icons.
        var site = new SiteDTO();

        site.CalculateTotals();

        Assert.Equal(0, site.BirdsCount);
        Assert.Equal(0m, site.AverageWeight);
        Assert.Equal(0m, site.FCR);
        Assert.Equal(0, site.ShedMaxAge);
        Assert.Equal("mortality_icon", site.MortalitySiteIconStatus);
        Assert.Equal("weight_icon", site.AvgWeightIconStatus);
        Assert.Equal("fcr_icon", site.FCRSiteIconStatus);
    }

    [Theory]
    [InlineData(20, 0, true)]
    [InlineData(19, 0, false)]
    [InlineData(30, 5, false)]
    public void Shed_can_close_flock_from_age_twenty_with_no_bird_alive(int age, long alive, bool expected)
    {
        // Closing needs both an age of at least 20 and no birds alive: 20 with none alive passes,
        // 19 fails, and 30 with 5 alive fails.
        Assert.Equal(expected, new SiteShedDTO { CurrentFlockAge = age, CurrentFlockAliveChicksCount = alive }.CanCloseFlock);
    }

    [Theory]
    [InlineData("alert", "iconalert", "vaccination_alert")]
    [InlineData("warning", "iconwarning", "vaccination_warning")]
    [InlineData("ok", "icon", "vaccination_ok")]
    public void Shed_icons_follow_the_colour_classes(string level, string icon, string vaccination)
    {
        var shed = new SiteShedDTO
        {
            CurrentMortalityColorClass = $"mortality_{level}",
            CurrentWeightColorClass = $"avgweight_{level}",
            CurrentFeedEfficiencyColorClass = $"feedconversion_{level}",
            CurrentFeedConsumptionColorClass = $"feedconsumption_{level}",
            VaccinationColorClass = $"vaccination_{level}"
        };

        // Level alert maps to iconalert, warning to iconwarning, and ok to plain icon. The
        // vaccination icon repeats its colour class unchanged.
        Assert.Equal($"mortality_{icon}", shed.MortalityShedIconStatus);
        Assert.Equal($"weight_{icon}", shed.AvgWeightIconStatus);
        Assert.Equal($"fcr_{icon}", shed.FCRShedIconStatus);
        Assert.Equal($"feed_{icon}", shed.FeedIconStatus);
        Assert.Equal(vaccination, shed.VaccinationShedIconStatus);
    }

    [Theory]
    [InlineData("NoFlock", true, false, false)]
    [InlineData("OutOfFlockStock", false, true, false)]
    [InlineData("Active", false, false, true)]
    public void Shed_flock_availability_follows_shed_status(string status, bool noFlock, bool outOfStock, bool available)
    {
        var shed = new SiteShedDTO { ShedStatus = status };

        // Status text NoFlock and OutOfFlockStock each set their own flag; Active marks a flock as
        // available.
        Assert.Equal(noFlock, shed.NoFlockAvailable);
        Assert.Equal(outOfStock, shed.OutOFlockButtonVisible);
        Assert.Equal(available, shed.FlockAvailable);
    }

    [Theory]
    [InlineData(0, false, true, false)]
    [InlineData(0, true, false, false)]
    [InlineData(2, false, false, true)]
    public void Shed_reports_missing_days_before_today_record(int missingDays, bool todayAdded, bool todayNotAdded, bool hasMissing)
    {
        var shed = new SiteShedDTO { MissingDaysCount = missingDays, IsTodayFlockDataAdded = todayAdded };

        // Missing days take precedence: with two missing days, the "today not added" flag stays
        // off even though today has no record.
        Assert.Equal(todayNotAdded, shed.TodayFlockNotAdded);
        Assert.Equal(hasMissing, shed.HasMissingDays);
    }

    [Theory]
    [InlineData("", "", false, false)]
    [InlineData("12-12-2026", "01-12-2026", true, false)]
    [InlineData(" ", "01-12-2026", false, true)]
    public void Shed_shows_next_vaccination_date_before_the_past_one(string next, string past, bool showNext, bool showPast)
    {
        // A whitespace next date counts as absent, so the past date shows; when a next date
        // exists, the past one is hidden.
        var shed = new SiteShedDTO { VaccinationNextDate = next, VaccinationPassedDate = past };

        Assert.Equal(showNext, shed.IsNextDateAvailable);
        Assert.Equal(showPast, shed.IsPastDateAvailable);
    }

    [Theory]
    [InlineData(0, true, true)]
    [InlineData(1, true, false)]
    [InlineData(0, false, false)]
    public void Shed_can_be_deleted_only_without_flocks_and_before_placement(long flockCount, bool placementRequired, bool expected)
    {
        // Deletion needs zero flocks and placement still required; either one alone is not enough.
        Assert.Equal(expected, new SiteShedDTO { FlockCount = flockCount, CurrentIsPlacementRequired = placementRequired }.CanDeleteShed);
    }
}
