namespace Atlas.ResponseModels
{
    public class ComplianceSettingsResponseModel
    {

    }
}
