/*
 * Records when one sync group, set and subset was last modified and when that data expires.
 */
namespace GalraTec.Core.Models
{
    public class LastUpdatedModel
    {
        public DateTime LastModified { get; set; }
        public DateTime Expires { get; set; }
        public SyncGroup SyncGroup { get; set; }
        public long SyncSet { get; set; }
        public long SubSet { get; set; }
    }
}
