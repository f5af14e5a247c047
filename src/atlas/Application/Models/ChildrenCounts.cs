namespace Atlas.Application.Models
{
    /// <summary>
    /// How many records of each module hang under one record, as the GetNavigationTree procedure
    /// returns them; each property name is the module's navigation name.
    /// </summary>
    public class ChildrenCounts
    {
        public int Assessments { get; set; }
        public int Assets { get; set; }
        public int Cases { get; set; }
        public int Causal { get; set; }
        public int Changes { get; set; }
        public int Controls { get; set; }
        public int DataCalls { get; set; }
        public int Exceptions { get; set; }
        public int Incidents { get; set; }
        public int Interconnects { get; set; }
        public int Issues { get; set; }
        public int Policies { get; set; }
        public int Projects { get; set; }
        public int Requests { get; set; }
        public int Requirements { get; set; }
        public int Risks { get; set; }
        public int SecurityControls { get; set; }
        public int SecurityPlans { get; set; }
        public int SupplyChain { get; set; }
        public int Tasks { get; set; }
        public int Threats { get; set; }
    }
}
