/*
 * Pairs one security control with another mapped control. Each is held as a nullable object beside
 * a non-nullable id that reads 0 when unset.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ControlMappingViewModel
    {
        [Key]
        public int Id { get; set; }
        public string? UUID { get; set; }
        public security_controls? Mapping  { get; set; }
        public int MappingId { get; set; }
        public security_controls? Control { get; set; }
        public int ControlId { get; set; }
    }
}
