/*
 * Transfer shape of a vaccine entry; new instances start active with an empty name.
 */
namespace ValriRex.Shared.Models.Sites;

public class SetupVaccineDTO
{
    public int Id { get; set; }
    public string VaccineName { get; set; } = "";
    public bool IsActive { get; set; } = true;
}
