/*
 * Holds the flat row that the control search endpoint returns, combining the implementation and
 * security control ids, the owning plan id, control details, owner and status.
 */
namespace Atlas.ResponseModels
{
    public class ControlFilteredResponseModel
    {
        public int Id { get; set; }
        public int SCId { get; set; }
        public int securityPlanId { get; set; }
        public decimal? controlWeight { get; set; }
        public string? ControlId { get; set; }
        public string? Family { get; set; }
        public string? Title { get; set; }
        public string? Owner { get; set; }
        public string? OwnerId { get; set; }
        public string? Status { get; set; }
    }
}
