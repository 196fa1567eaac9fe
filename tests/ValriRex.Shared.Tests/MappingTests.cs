/*
 * Checks the AutoMapper profile. It maps a site, with a shed, flock, day record and weight sample,
 * to transfer objects and back. Members whose names differ between entity and transfer object
 * still carry their values. Child transfer objects map to entities that keep only the parent key,
 * with the parent navigation left null.
 */
using AutoMapper;
using ValriRex.Shared.Models.ModelHelpers;
using ValriRex.Shared.Models.Sites;
using ValriRex.Shared.Models.Standards;

namespace ValriRex.Shared.Tests;

public class MappingTests
{
    /// <summary>
    /// The mapper is built once from the profile and shared by all tests in this class.
    /// </summary>
    private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddProfile<MappingProfiles>()).CreateMapper();

    [Fact]
    public void Site_with_shed_flock_day_record_and_weights_maps_to_dto_and_back()
    {
        var dayRecord = new FlockDayRecord { Id = 7, FlockCode = "F-1", FlockDay = 3, DailyMortality = 4, FeedType = "Starter", DailyFeedConsumption = 60 };
        dayRecord.FlockAverageWeights.Add(new FlockDayWeight { Id = 8, SampleCount = 4, BirdWeight = 600 });
        var flock = new Flock { FlockCode = "F-1", ShedId = 2, ChicksCount = 1000, CreatedBy = "owner" };
        flock.FlockDailyRecords.Add(dayRecord);
        var shed = new SiteShed { Id = 2, ShedTitle = "Shed A", ConstructionType = "Tunnel", CurrentWeight = 1.5m, CurrentCullingCount = 4, CurrentFlockBrandName = "Hubbard", SiteId = 1 };
        shed.Flocks!.Add(flock);
        var site = new Site { Id = 1, SiteTitle = "North Farm", City = "Multan", PlaceType = "Rented", SupervisorUserId = "u1", SiteLat = 30.1575m, SiteLong = 71.5249m };
        site.Sheds.Add(shed);

        // Mapping walks the nested collections, so each level can be checked with Assert.Single.
        var dto = Mapper.Map<SiteDTO>(site);

        Assert.Equal("North Farm", dto.SiteTitle);
        Assert.Equal("Rented", dto.PlaceType);
        Assert.Equal((30.1575m, 71.5249m), (dto.SiteLat, dto.SiteLong));
        Assert.True(dto.IsShownRemoveSupervisor);
        var shedDto = Assert.Single(dto.Sheds);
        Assert.Equal(1.5m, shedDto.CurrentWeight);
        // Entity CurrentCullingCount arrives as CurrentCulling, and the brand name moves to a
        // differently named member.
        Assert.Equal(4, shedDto.CurrentCulling);
        Assert.Equal("Hubbard", shedDto.CurrentFlockChickBrandName);
        var flockDto = Assert.Single(shedDto.Flocks);
        Assert.Equal(1000, flockDto.ChicksCount);
        var dayDto = Assert.Single(flockDto.FlockDailyRecords);
        Assert.Equal("Starter", dayDto.FeedType);
        // The transfer object computes its average from the mapped sample: 600 / 4 = 150.
        Assert.Equal(150m, Assert.Single(dayDto.FlockAverageWeights).AverageWeight);

        // The reverse map must restore the renamed members and the nested day record and sample.
        var back = Mapper.Map<Site>(dto);

        Assert.Equal("Rented", back.PlaceType);
        Assert.Equal(4, back.Sheds.Single().CurrentCullingCount);
        Assert.Equal("Hubbard", back.Sheds.Single().CurrentFlockBrandName);
        var backDay = back.Sheds.Single().Flocks!.Single().FlockDailyRecords.Single();
        Assert.Equal(4, backDay.DailyMortality);
        Assert.Equal(600, backDay.FlockAverageWeights.Single().BirdWeight);
    }

    [Fact]
    public void Child_dtos_map_to_entities_that_point_at_their_parent_by_key_only()
    {
        // Each child transfer object carries only its parent id, so mapping sets the key but
        // leaves the parent object null.
        var weight = Mapper.Map<FlockDayWeight>(new FlockDayWeightDTO { FlockDayRecordId = 7, SampleCount = 4 });
        var userLine = Mapper.Map<StandardDataPointsUserLine>(new StandardDataPointsUserLineDTO { HeaderId = 3, Age = 1 });
        var baseLine = Mapper.Map<StandardDataPointsBaseLine>(new StandardDataPointsBaseLineDTO { HeaderId = 5, Age = 1 });

        Assert.Equal((7L, 3L, 5L), (weight.FlockDayRecordId, userLine.HeaderId, baseLine.HeaderId));
        Assert.Null(weight.FlockDayObject);
        Assert.Null(userLine.HeaderObject);
        Assert.Null(baseLine.StandardDataPointsBaseHeaderObject);
    }
}
