using atlas.Models;
namespace Atlas.Application.Models
{
    public class ParameterDetails
    {
        public string Constraints { get; set; }
        public string DataType { get; set; }
        public string Default { get; set; }
        public string DisplayName { get; set; }
        public string Guidance { get; set; }
        public int Id { get; set; }
        public string OptionValues { get; set; }
        public Parameters Parameter { get; set; }
        public string ParameterId { get; set; }
        public string ParameterName { get; set; }
        public string ParameterValue { get; set; }
        public string Text { get; set; }
    }
}
