using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class security_families
    {
        public int Id { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int ID { get => Id; set => Id = value; }
    }
}
