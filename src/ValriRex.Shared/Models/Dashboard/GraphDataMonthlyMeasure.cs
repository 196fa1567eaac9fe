/*
 * One month's accepted and rejected quantities, one point of a monthly graph.
 */
namespace ValriRex.Shared.Models.Dashboard;

public class GraphDataMonthlyMeasure
{
    public string MonthName { get; set; } = "";
    public decimal QuantityAccepted { get; set; }
    public decimal QuantityRejected { get; set; }
}
