/*
 * Stored weight sample for a flock day record: SampleCount birds weighing BirdWeight together,
 * linked through FlockDayRecordId to its FlockDayRecord.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites;

public class FlockDayWeight
{
    //Pk
    [Key]
    public long Id { get; set; }

    public int SampleCount { get; set; }
    public decimal BirdWeight {get;set;}

    [ForeignKey(nameof(FlockDayObject))]
    public long FlockDayRecordId { get; set; }

	public virtual FlockDayRecord? FlockDayObject { get; set; }
}
