/*
 * Transfer shape of a weight sample. AverageWeight divides BirdWeight by SampleCount, so 21.5 over
 * 10 gives 2.15, and it is 0 when SampleCount is 0.
 */
namespace ValriRex.Shared.Models.Sites;

public class FlockDayWeightDTO
{
    public long Id { get; set; }


    public int SampleCount { get; set; }
    public decimal BirdWeight { get; set; }
    public decimal AverageWeight => SampleCount == 0 ? 0 : BirdWeight / SampleCount;


    #region FK Properties

    public long FlockDayRecordId { get; set; }
    public int LineNo { get; set; }

    #endregion
}
