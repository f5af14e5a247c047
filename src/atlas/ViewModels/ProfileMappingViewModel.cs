namespace atlas.ViewModels
{
    /// <summary>
    /// Pairs one profile with one control.
    /// </summary>
    public class ProfileMappingViewModel
    {
        public int Id { get; set; }
        /// <summary>
        /// Profile and control ids. Each row is one mapping.
        /// </summary>
        public int ProfileID { get; set; }
        public int ControlID { get; set; }
        /// <summary>
        /// The mapped control's identifier, title and family, and its catalog.
        /// </summary>
        public string ControlId { get; set; }
        public string Title { get; set; }
        public string Family { get; set; }
        public string Catalog { get; set; }
        public int CatalogId { get; set; }
    }
}
