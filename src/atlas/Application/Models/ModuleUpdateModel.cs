namespace Atlas.Application.Models
{
    public class ModuleUpdateModel
    {
        public string DisplayName { get; set; }
        public string DisplayPluralizedName { get; set; }
        public string FormTabSortType { get; set; }
        public List<FormTabUpdateModel> FormTabs { get; set; }
        public int Id { get; set; }
    }
}
