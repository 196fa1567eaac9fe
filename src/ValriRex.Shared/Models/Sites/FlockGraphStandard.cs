/*
 * Links a flock, through the FlockCode foreign key, to a base and a user standard id.
 * BaseStandardId and UserStandardId are plain numbers with no navigation in this class.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites;

public partial class FlockGraphStandard
{
    [Key]
    public long Id { get; set; }


    #region FK

    //Parent property of flock
    [ForeignKey(nameof(FlockObject))]
    public string? FlockCode { get; set; }

    public virtual Flock? FlockObject { get; set; }


    public long BaseStandardId { get; set; }

    public long UserStandardId { get; set; }


    #endregion

}
