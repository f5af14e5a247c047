/*
 * Input for one parameter of a security control, linked by SecurityControlId, with its text, data
 * type, default, display name, guidance and constraints.
 */
namespace atlas.ViewModels
{
    public class ControlParameterCreateModel
    {
        public int Id { get; set; }
        public string? UUID { get; set; }
        public string? Text { get; set; }
        public string? DataType { get; set; }
        public string? Default { get; set; }
        public string? DisplayName { get; set; }
        public string? ParameterId { get; set; }
        public string? Guidance { get; set; }
        public string? Constraints { get; set; }
        public int SecurityControlId { get; set; }
        /// <summary>
        /// [Obsolete] makes the compiler warn wherever Archived is used.
        /// </summary>
        [Obsolete("Archived flag is no longer valid.")]
        public bool Archived { get; set; }
        public string? OtherId { get; set; }
    }
}
