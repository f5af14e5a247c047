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
    }
}
