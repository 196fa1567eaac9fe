/*
 * Checks stepping between placement stages by name. Next and previous follow the enum order,
 * stepping back from the first stage stays there, and an unknown name throws. A DTO's
 * next/previous setters store the neighbouring stage, and the step-availability flags turn off at
 * either end.
 */
using ValriRex.Shared.Models.Sites;

namespace ValriRex.Shared.Tests;

public class PlacementStageTests
{
    [Fact]
    public void Placement_stages_step_forward_and_back_in_order()
    {
        // Enum.GetNames returns the names in value order, so each adjacent pair is one forward
        // step.
        var names = Enum.GetNames<PlacementStages>();

        for (int i = 0; i < names.Length - 1; i++)
        {
            Assert.Equal(names[i + 1], names[i].GetNextEnumValue());
            Assert.Equal(names[i], names[i + 1].GetPreviousEnumValue());
        }
        // Stepping back from the first stage returns that same stage instead of failing.
        Assert.Equal(nameof(PlacementStages.PlacementPending), nameof(PlacementStages.PlacementPending).GetPreviousEnumValue());

        // Each setter stores the neighbour of the stage it is given: ShedCleaning stored as next
        // reads back as ShedDisinfection, and stored as previous reads back as PlacementPending.
        var stages = new SiteShedPlacementDTO_NextPreviousStages
        {
            CurrentPlacementStageNext = nameof(PlacementStages.ShedCleaning),
            CurrentPlacementStagePrevious = nameof(PlacementStages.ShedCleaning)
        };
        Assert.Equal(nameof(PlacementStages.ShedDisinfection), stages.CurrentPlacementStageNext);
        Assert.Equal(nameof(PlacementStages.PlacementPending), stages.CurrentPlacementStagePrevious);
    }

    [Fact]
    public void Unknown_placement_stage_throws()
    {
        Assert.Throws<ArgumentException>(() => "Harvested".GetNextEnumValue());
        Assert.Throws<ArgumentException>(() => "Harvested".GetPreviousEnumValue());
    }

    [Theory]
    [InlineData(PlacementStages.PlacementPending, true, false)]
    [InlineData(PlacementStages.ShedDisinfection, true, true)]
    [InlineData(PlacementStages.ChicksPlaced, false, true)]
    public void Placement_steps_stop_at_both_ends(PlacementStages stage, bool next, bool back)
    {
        var placement = new SiteShedPlacementDTO { PlacementStageCode = stage };

        Assert.Equal(next, placement.IsNextStepAvailable);
        Assert.Equal(back, placement.IsBackStepAvailable);
    }
}
