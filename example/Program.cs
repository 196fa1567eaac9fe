/*
 * Builds an AutoMapper mapper from MappingProfiles, maps a hand-built site with one shed and one
 * flock to DTOs, fills in some shed values on the DTO, computes site totals and prints them. It
 * then maps the flock, builds three day records with matching standard points and passes them to a
 * graph DTO, whose production and weight series are printed day by day.
 */
using AutoMapper;
using ValriRex.Shared.Models.ModelHelpers;
using ValriRex.Shared.Models.Sites;
using ValriRex.Shared.Models.Standards;

var mapper = new MapperConfiguration(cfg => cfg.AddProfile<MappingProfiles>()).CreateMapper();

var site = new Site { Id = 1, SiteTitle = "North Farm", SiteAddress = "Canal Road", City = "Multan", PlaceType = "Owned" };
var shed = new SiteShed { Id = 10, ShedTitle = "Shed A", ConstructionType = "Tunnel", CurrentWeight = 1.85m, CurrentMortality = 40, CurrentCullingCount = 5, CurrentFeedEfficiency = 1.52m };
shed.Flocks!.Add(new Flock { FlockCode = "F-001", ShedId = 10, ChicksCount = 1000, FlockStartDate = new DateTime(2026, 11, 1), CreatedBy = "admin" });
site.Sheds.Add(shed);

var siteDto = mapper.Map<SiteDTO>(site);
var shedDto = siteDto.Sheds.First();
// These values go onto the mapped DTO after mapping and before CalculateTotals is called.
shedDto.CurrentFlockAliveChicksCount = 960;
shedDto.CurrentFlockAge = 24;
shedDto.CurrentMortalityColorClass = "mortality_warning";
siteDto.CalculateTotals();

Console.WriteLine($"Site '{siteDto.SiteTitle}' ({siteDto.PlaceType}), sheds: {siteDto.Sheds.Count}, flock: {shedDto.Flocks.First().FlockCode}");
Console.WriteLine($"Birds: {siteDto.BirdsCount}, mortality+culling: {siteDto.MortalityPercentage}, alive: {siteDto.AliveBirds}");
Console.WriteLine($"Weight: {siteDto.AverageWeight}, FCR: {siteDto.FCR}, age: {siteDto.ShedMaxAge}, mortality icon: {siteDto.MortalitySiteIconStatus}");

var flockDto = mapper.Map<FlockDTO>(shed.Flocks.First());
// Days 1 to 3 give record dates from 2 to 4 November, feed of 20, 40 and 60, and weights of 900,
// 1400 and 1900.
var days = Enumerable.Range(1, 3).Select(day => new FlockDayRecordDTO
{
    FlockCode = flockDto.FlockCode,
    FlockDay = day,
    FlockRecordDate = flockDto.FlockStartDate.AddDays(day),
    DailyMortality = 2,
    Culling = 1,
    DailyFeedConsumption = 20 * day,
    FeedType = "Starter",
    FlockAverageWeights = { new FlockDayWeightDTO { SampleCount = 10, BirdWeight = 400m + 500 * day } }
}).ToList();
// Each day number gets one standard point, and every point uses the same mortality rate.
var standards = days.Select(d => new StandardDataPoint { FlockDayNo = d.FlockDay, DailyMortality = 0.002m }).ToList();

var graph = new GraphDataDTO { Flock = flockDto, StandardDataPoints = standards };
// The same day list is passed as both of the first two arguments, and the medicine and vaccination
// lists are empty.
graph.PrepareData(days, days, new List<FlockDayMedicineDTO>(), new List<FlockDayVaccinationDTO>());

foreach (var point in graph.LstGraphProductionData)
{
    // First throws if no weight point has this age.
    var weight = graph.LstGraphWeightData.First(w => w.Age == point.Age);
    Console.WriteLine($"Day {point.Age}: alive {point.AliveBirds}, feed/bird {point.FeedConsumptionPerBird:0.##} g, weight {point.Weight} g, gain {weight.WeightGain} g, FCR {point.FCR}");
}
