namespace Atlas.ResponseModels
{
    public class FamilyAssessmentResultResponseModel
    {

    }
}
