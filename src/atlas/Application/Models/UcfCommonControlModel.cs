namespace Atlas.Application.Models
{
    /// <summary>
    /// A UCF common control a citation maps to.
    /// </summary>
    public class UcfCommonControlModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
