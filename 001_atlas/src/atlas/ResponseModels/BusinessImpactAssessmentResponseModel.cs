namespace Atlas.ResponseModels
{
    public class BusinessImpactAssessmentResponseModel
    {

    }
}
