namespace Atlas.Application.Models
{
    public class ComplianceSettingsModel
    {

    }
}
