/*
 * Flat row for charting a vaccination by Age, naming the vaccine VaccineName, alongside a full
 * DayRecordObject DTO.
 */
using System;

namespace ValriRex.Shared.Models.Sites;

public class GraphVaccinationData
{


    public FlockDayVaccinationDTO DayRecordObject { get; set; }


    public long Id { get; set; }
    public string? DiseaseName { get; set; }
    public string? VaccineName { get; set; }
    public string? RouteName { get; set; }
    public DateTime RecordDate { get; set; }
    public int Age { get; set; }
    public string? ShortNote { get; set; }
}
