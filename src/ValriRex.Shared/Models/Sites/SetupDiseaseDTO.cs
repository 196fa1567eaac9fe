/*
 * Transfer shape of a disease entry; new instances start active with an empty name.
 */
namespace ValriRex.Shared.Models.Sites;

public class SetupDiseaseDTO
{
    public int Id { get; set; }
    public string DiseaseName { get; set; } = "";
    public bool IsActive { get; set; } = true;
}
