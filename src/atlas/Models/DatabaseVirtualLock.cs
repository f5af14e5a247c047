using Microsoft.EntityFrameworkCore;

namespace atlas.Models
{
    [Index(nameof(LockName), IsUnique = true)]
    public partial class DatabaseVirtualLock
    {
        public int Id { get; set; }
        public string LockName { get; set; }
        public DateTime AcquiredAt { get; set; }
        public DateTime ExpiresAt { get; set; }
        public string AcquiredBy { get; set; }
        public string ResourceUnderLock { get; set; }
        public string AdditionalContext { get; set; }
    }
}
