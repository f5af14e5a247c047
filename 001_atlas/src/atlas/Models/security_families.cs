using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class security_families
    {
        public int Id { get; set; }
        [NotMapped]
        public int ID { get => Id; set => Id = value; }
    }
}
