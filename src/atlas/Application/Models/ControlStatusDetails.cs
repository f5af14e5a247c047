namespace Atlas.Application.Models
{
    public class ControlStatusDetails
    {
        public string Name { get; set; }
        public int Position { get; set; }
        public string Text { get; set; }
        public int Value { get; set; }
    }
}
