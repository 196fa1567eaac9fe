/*
 * Records a client visit: the user agent string, the remote IP, the logged-in user's id and name,
 * and when it was stored.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.SystemCore
{
    public class ApplicationClientUserAgent
    {
        [Key]
        public long Id { get; set; }
        public string AgentString { get; set; }
        public string RemoteIp { get; set; }
        public string LogginUserId { get; set; }
        public string LogginUserName { get; set; }
        public DateTime CreatedOn { get; set; }
    }

}
