/*
 * Pairs an invoice status label with accepted and rejected decimal quantities; NotMapped keeps it
 * out of the mapped database model.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Inovices
{
    [NotMapped]
    public class InvoiceStatusMeasure
    {
        public string StatusText { get; set; } = "";
        public decimal QuantityAccepted { get; set; }
        public decimal QuantityRejected { get; set; }
    }

}
