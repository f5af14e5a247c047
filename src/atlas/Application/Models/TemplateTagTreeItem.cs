namespace Atlas.Application.Models
{
    public class TemplateTagTreeItem
    {
        public bool Expanded { get; set; }
        public List<TemplateTagTreeItem> Items { get; set; }
        public string Text { get; set; }
        public string Value { get; set; }
    }
}
