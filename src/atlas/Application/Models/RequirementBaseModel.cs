namespace Atlas.Application.Models
{
    public class RequirementBaseModel
    {
        public string Implementation { get; set; }
        /// <summary>
        /// Parent record id, read together with ParentModule; distinct from ParentRequirementId.
        /// </summary>
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string RequirementOwnerId { get; set; }
        public string Status { get; set; }
        public string Title { get; set; }
    }
}
