/*
 * Input fields for a data record: its source, the type of RawData, the raw text itself, and its
 * parent id and module.
 */
namespace atlas.ViewModels
{
    public class DataCreateModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string DataSource { get; set; }
        public string DataType { get; set; }
        public string RawData { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
    }
}
