/*
 * A dashboard chart point pairing a text label with an FCR value.
 */
namespace ValriRex.Shared.Models.Dashboard;

public class DashboardFCRGraphData
{
    public string Label { get; set; } = "";
    public decimal FCR { get; set; }
}
