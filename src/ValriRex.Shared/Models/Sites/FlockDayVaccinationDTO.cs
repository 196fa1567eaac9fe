/*
 * Form and transfer shape of a flock vaccination entry. It mirrors the stored record with non-null
 * fields that default to empty strings or the local current time, and adds view-only extras.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Sites;

public class FlockDayVaccinationDTO
{
    #region property
    public long Id { get; set; }

    /// <summary>
    /// Required rejects empty strings by default, so the empty initial values of the three name
    /// fields fail validation until a value is given.
    /// </summary>
    [Required]
    public string DiseaseName { get; set; } = "";
    public string DiseaseNameOther { get; set; } = "";

    [Required]
    public string VaccinaionName { get; set; } = "";
    public string VaccinationNameOther { get; set; } = "";

    [Required]
    public string RouteName { get; set; } = "";
    public string RouteNameOther { get; set; } = "";

    public DateTime RecordDate { get; set; } = DateTime.Now;
    public DateTime CreatedOn { get; set; } = DateTime.Now;
    public string CreatedBy {get;set;} = "";
    public string VaccinationBy { get; set; } = "";
    public string ShortNote { get; set; } = "";

    #endregion

    #region Parent Properties
    public string FlockCode {get;set;} = "";
    #endregion

    /// <summary>
    /// LastRecordDate, PermissionIsEdit and FlockAge have no counterpart on the stored vaccination
    /// record.
    /// </summary>
    public DateTime LastRecordDate { get; set; } = DateTime.Now;
    public bool PermissionIsEdit {get;set;}
    public int FlockAge {get;set;}

}
