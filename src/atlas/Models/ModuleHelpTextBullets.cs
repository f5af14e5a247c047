namespace Atlas.Models
{
    public partial class ModuleHelpTextBullets
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public int ModuleId { get; set; }
        public virtual Module Module { get; set; }
        public string Value { get; set; }
        public BulletType HelpTextType { get; set; }

        public enum BulletType
        {
            WhatIsIt,
            WhyUseIt
        }
    }
}
