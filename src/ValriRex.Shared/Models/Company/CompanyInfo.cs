/*
 * Data shapes for a company record: a stored entity with a key and optional name, and a transfer
 * form whose name defaults to empty.
 */
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Company
{
    public class CompanyInfo
    {
        [Key]
        public long Id { get; set; }

        public string? CompanyName { get; set; }
    }
    public class CompanyInfoDTO
    {
        public long Id { get; set; }

        public string CompanyName { get; set; } = "";
    }
}
