using Atlas.Models.Contracts;

namespace Atlas.Models
{
    /// <summary>
    /// Services/Deviations.cs holds the columns; a deviation is also a tenant's record the repository
    /// serves (EntityQuery reads it through IAtlasDataRepository).
    /// </summary>
    public partial class Deviations : IEntity
    {
        public int TenantsId { get; set; }
    }
}
