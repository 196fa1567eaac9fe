/*
 * Stores one vaccination entry for a flock on a given day. It holds the disease, vaccine and route
 * names, each paired with an Other text field, plus record and creation times, creator, vaccinator
 * and a short note.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites;

public class FlockDayVaccination
{

    #region Sync Log

    [Key]
    public long Id { get; set; }
    public string? DiseaseName { get; set; }
    public string? DiseaseNameOther { get; set; }

    public string? VaccinaionName { get; set; }
    public string? VaccinationNameOther { get; set; }

    public string? RouteName { get; set; }
    public string? RouteNameOther { get; set; }

    public DateTime RecordDate { get; set; }
    public DateTime CreatedOn { get; set; }
    
    public string? CreatedBy { get; set; }
    public string? VaccinationBy { get; set; }
    public string? ShortNote { get; set; }

    #endregion


    #region Navigation Porperties

    /// <summary>
    /// The ForeignKey attribute pairs FlockCode with the FlockObject navigation as its key to
    /// Flock. A null code leaves the entry with no flock.
    /// </summary>
    [ForeignKey(nameof(FlockObject))]
    public string? FlockCode { get; set; }

    public Flock? FlockObject { get; set; }

    #endregion
}
