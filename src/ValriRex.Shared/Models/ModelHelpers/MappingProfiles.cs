/*
 * Registers AutoMapper maps between the persisted models and their DTOs, grouped as sites and
 * flocks, subscriptions and company info, and setup and standard lookups. Members with matching
 * names are copied by convention, and only the shed map renames members. Most pairs are registered
 * twice, first one way and then again with ReverseMap, which adds the DTO-to-model direction, so
 * objects can go out to callers and come back into models. All registrations run in the
 * constructor inside one try block, so any failure while building a map escapes the constructor
 * and the profile is not created.
 */
using AutoMapper;
using ValriRex.Shared.Models.Company;
using ValriRex.Shared.Models.Sites;
using ValriRex.Shared.Models.Standards;
using ValriRex.Shared.Models.Subscriptions;

namespace ValriRex.Shared.Models.ModelHelpers;

public class MappingProfiles : Profile
{
    public MappingProfiles()
    {

        try
        {
            // Site maps both ways, because ReverseMap on the SiteDTO-to-Site map also creates
            // Site-to-SiteDTO.
            CreateMap<Site, SiteDTO>();
            CreateMap<SiteDTO, Site>().ReverseMap();

            CreateMap<SiteShed, SiteShedDTO>();
            // The entity and DTO names differ here, so CurrentCullingCount feeds CurrentCulling
            // and CurrentFlockBrandName feeds CurrentFlockChickBrandName; every other SiteShedDTO
            // member is matched by name.
            CreateMap<SiteShed, SiteShedDTO>()
                .ForMember(dest => dest.CurrentCulling, opt => opt.MapFrom(src => src.CurrentCullingCount))
                .ForMember(dest => dest.CurrentFlockChickBrandName, opt => opt.MapFrom(src => src.CurrentFlockBrandName))
                .ReverseMap();

            CreateMap<Flock, FlockDTO>();
            CreateMap<Flock, FlockDTO>().ReverseMap();


            CreateMap<FlockDayRecord, FlockDayRecordDTO>();
            CreateMap<FlockDayRecord, FlockDayRecordDTO>().ReverseMap();

            CreateMap<FlockDayWeight, FlockDayWeightDTO>();
            CreateMap<FlockDayWeight, FlockDayWeightDTO>().ReverseMap();

            CreateMap<SalesContract, SalesContractDTO>();
            CreateMap<SalesContract, SalesContractDTO>().ReverseMap();

            CreateMap<FlockLiftingRequest, FlockLiftingRequestDTO>();
            CreateMap<FlockLiftingRequest, FlockLiftingRequestDTO>().ReverseMap();

            CreateMap<SiteShedPlacement, SiteShedPlacementDTO>();
            CreateMap<SiteShedPlacement, SiteShedPlacementDTO>().ReverseMap();

            #region Subscription 

            // The subscription group also holds the company info map, so company details convert
            // in both directions the same way.
            CreateMap<SubscriptionOption, SubscriptionOptionDTO>();
            CreateMap<SubscriptionOption, SubscriptionOptionDTO>().ReverseMap();

            CreateMap<Subscription, SubscriptionDTO>();
            CreateMap<Subscription, SubscriptionDTO>().ReverseMap();

            CreateMap<SubscriptionLedger, SubscriptionLedgerDTO>();
            CreateMap<SubscriptionLedger, SubscriptionLedgerDTO>().ReverseMap();

            CreateMap<SubscriptionLedgerSummary, SubscriptionLedgerSummaryDTO>();
            CreateMap<SubscriptionLedgerSummary, SubscriptionLedgerSummaryDTO>().ReverseMap();

            CreateMap<CompanyInfo, CompanyInfoDTO>();
            CreateMap<CompanyInfo, CompanyInfoDTO>().ReverseMap();

            #endregion Subscription 


            // Setup lookups for feed, chick brands and breeds, diseases, medicines and vaccines
            // each map both ways with the same pattern.
            CreateMap<FeedBrand, FeedBrandDTO>();
            CreateMap<FeedBrand, FeedBrandDTO>().ReverseMap();

            CreateMap<ChickBrand, ChickBrandDTO>();
            CreateMap<ChickBrand, ChickBrandDTO>().ReverseMap();

            CreateMap<ChickBreed, ChickBreedDTO>();
            CreateMap<ChickBreed, ChickBreedDTO>().ReverseMap();

            CreateMap<SetupDisease, SetupDiseaseDTO>();
            CreateMap<SetupDisease, SetupDiseaseDTO>().ReverseMap();

            CreateMap<SetupMedicine, SetupMedicineDTO>();
            CreateMap<SetupMedicine, SetupMedicineDTO>().ReverseMap();

            CreateMap<SetupVaccine, SetupVaccineDTO>();
            CreateMap<SetupVaccine, SetupVaccineDTO>().ReverseMap();

            CreateMap<FlockLine, FlockLineDTO>();
            CreateMap<FlockLine, FlockLineDTO>().ReverseMap();

            CreateMap<FlockDayMedicine, FlockDayMedicineDTO>();
            CreateMap<FlockDayMedicine, FlockDayMedicineDTO>().ReverseMap();

            CreateMap<FlockDayVaccination, FlockDayVaccinationDTO>();
            CreateMap<FlockDayVaccination, FlockDayVaccinationDTO>().ReverseMap();

            // Standard data points come as headers with lines, in base and user kinds, each mapped
            // both ways.
            CreateMap<StandardDataPointVaccination, StandardDataPointVaccinationDTO>();
            CreateMap<StandardDataPointVaccination, StandardDataPointVaccinationDTO>().ReverseMap();

            CreateMap<StandardDataPointsBaseHeader, StandardDataPointsBaseHeaderDTO>();
            CreateMap<StandardDataPointsBaseHeader, StandardDataPointsBaseHeaderDTO>().ReverseMap();

            CreateMap<StandardDataPointsBaseLine, StandardDataPointsBaseLineDTO>();
            CreateMap<StandardDataPointsBaseLine, StandardDataPointsBaseLineDTO>().ReverseMap();

            CreateMap<StandardDataPointsUserHeader, StandardDataPointsUserHeaderDTO>();
            CreateMap<StandardDataPointsUserHeader, StandardDataPointsUserHeaderDTO>().ReverseMap();

            CreateMap<StandardDataPointsUserLine, StandardDataPointsUserLineDTO>();
            CreateMap<StandardDataPointsUserLine, StandardDataPointsUserLineDTO>().ReverseMap();


            CreateMap<FlockGraphStandard, FlockGraphStandardDTO>();
            CreateMap<FlockGraphStandard, FlockGraphStandardDTO>().ReverseMap();


            CreateMap<PromotionalCode, PromotionalCodeDTO>();
            CreateMap<PromotionalCode, PromotionalCodeDTO>().ReverseMap();
        }
        catch (Exception ex)
        {

            // Rethrowing lets a configuration error reach whatever builds the profile instead of
            // being swallowed.
            throw ex;
        }

    }

}
