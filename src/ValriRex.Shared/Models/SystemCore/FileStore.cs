/*
 * Maps an uploaded file: its original FileName, the StoredFileName it was saved under, a reference
 * string and the requestee's name and id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.SystemCore
{
    public class FileStore
    {

        [Key]
        public long Id { get; set; }

        public string FileName { get; set; }

        public string StoredFileName { get; set; }

        public string FileReference { get; set; }

        public string RequesteeName { get; set; }

        public string RequesteeId { get; set; }
    }
}
