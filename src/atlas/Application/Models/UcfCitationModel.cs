namespace Atlas.Application.Models
{
    /// <summary>
    /// A citation of a UCF authority document (a control of the catalog made from it) with the common controls it
    /// maps to (the control's objectives).
    /// </summary>
    public class UcfCitationModel
    {
        public int Id { get; set; }
        public string Reference { get; set; }
        public string Guidance { get; set; }
        public List<UcfCommonControlModel> CommonControls { get; set; } = new List<UcfCommonControlModel>();
    }
}
