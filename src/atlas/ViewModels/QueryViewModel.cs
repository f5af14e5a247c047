using atlas.Models;

using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    /// <summary>
    /// A saved view for a module, with its filter parameters.
    /// </summary>
    public class QueryViewModel
    {
        [Key]
        public int Id { get; set; }
        public string ViewName { get; set; }
        public string Module { get; set; }
        //Scope is 'Private, Shared, System'.  If the scope on a Query is 'private', then only the CreatedById for the record can access it;
        //'Shared' views are available to all users in the application; 'System' views cannot be deleted by anyone
        public string Scope { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        /// <summary>
        /// Not nullable, unlike the other models. An unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime DateCreated { get; set; }
        /// <summary>
        /// Null when the query is not tied to a tenant.
        /// </summary>
        public int? TenantsId { get; set; }
        public virtual ICollection<QueryParameter>? Parameters { get; set; }
    }
}
