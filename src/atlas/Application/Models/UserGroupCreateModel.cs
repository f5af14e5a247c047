namespace Atlas.Application.Models
{
    public class UserGroupCreateModel
    {
        public int GroupsId { get; set; }
        public string UserId { get; set; }
    }
}
