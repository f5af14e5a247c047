namespace Atlas.Application.Models
{
    public class UserGroupUpdateModel
    {
        public int GroupsId { get; set; }
        public int Id { get; set; }
        public string UserId { get; set; }
    }
}
