namespace Atlas.ResponseModels
{
    public class FamilyAssessmentResultResponseModel
    {
        public string Family { get; set; }
        public string Result { get; set; }
        public int Total { get; set; }
    }
}
