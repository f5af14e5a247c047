namespace atlas.Models
{
    public partial class serviceControlCategory
    {
        public int Id { get; set; }
    }
}
