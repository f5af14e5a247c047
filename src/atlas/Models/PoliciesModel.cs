namespace atlas.Models
{
    public class PoliciesModel
    {
        public string ManageInformationService { get; set; }
    }
}
