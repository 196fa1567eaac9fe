/*
 * Checks that system settings survive a JSON round trip, that blank setting text gives the
 * defaults, and that a notification's age is written in hours under a day and in days plus hours
 * beyond it.
 */
using ValriRex.Shared.Models.SystemCore;

namespace ValriRex.Shared.Tests;

public class SystemCoreTests
{
    [Fact]
    public void Settings_come_back_from_their_json()
    {
        var model = new SystemSettingModel
        {
            IsAddingRecordDays = true,
            AddingRecordDays = 3,
            IsEditingRecordDays = true,
            EditingRecordDays = 2,
            IsSupervisorCanLiftWithoutAcceptance = true,
            FCRUnit = "g/b",
            WeightCriteria = "Weekly"
        };

        // The model is serialised into the SettingValue text, and ToModal parses it back into a
        // model.
        var back = new SystemSetting { AccountName = "farm", SettingValue = model.ToJson() }.ToModal();

        Assert.Equal((true, 3, true, 2, true, "g/b", "Weekly"), (back.IsAddingRecordDays, back.AddingRecordDays, back.IsEditingRecordDays,
            back.EditingRecordDays, back.IsSupervisorCanLiftWithoutAcceptance, back.FCRUnit, back.WeightCriteria));
    }

    [Fact]
    public void Blank_settings_give_the_defaults()
    {
        // Whitespace-only setting text yields the defaults: editing off with 0 days, FCR unit Kg/b
        // and Daily weight criteria.
        var model = new SystemSetting { AccountName = "farm", SettingValue = " " }.ToModal();

        Assert.Equal((false, 0, "Kg/b", "Daily"), (model.IsEditingRecordDays, model.EditingRecordDays, model.FCRUnit, model.WeightCriteria));
    }

    [Fact]
    public void Notification_age_is_told_in_hours_under_a_day_and_in_days_over_it()
    {
        var now = DateTime.UtcNow.AddHours(5);

        // The reference time uses the same UTC plus five hours as the clock. Only the leading text
        // is asserted, and a default CreatedOn gives an empty string.
        Assert.StartsWith("3 Hours and 10 ", new Notification { CreatedOn = now.AddHours(-3).AddMinutes(-10) }.GetTime);
        Assert.StartsWith("2 days, 4 Hours and 5 ", new Notification { CreatedOn = now.AddDays(-2).AddHours(-4).AddMinutes(-5) }.GetTime);
        Assert.Equal("", new Notification().GetTime);
    }
}
