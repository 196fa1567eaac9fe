/*
 * Transfer shape of a medicine entry; new instances start active with an empty name.
 */
namespace ValriRex.Shared.Models.Sites;

public class SetupMedicineDTO
{
    public int Id { get; set; }
    public string MedicineName { get; set; } = "";
    public bool IsActive { get; set; } = true;
}
