namespace Atlas.Application.Models
{
    public class AccessPermissionLevelsModel
    {
        public List<object> AccessLevels { get; set; }
        public string Field { get; set; }
        public int Id { get; set; }
        public string Type { get; set; }
    }
}
