namespace atlas.Controllers;

/// <summary>
/// Body of POST /api/accounts/registerQuestionnaireUser: the self-registration of a questionnaire
/// respondent, who proves the invitation with the instance's UUID and access code.
/// </summary>
public class QuestionnaireRegistration
{
    public string QuestionnaireInstanceUuid { get; set; }
    public string AccessCode { get; set; }
    public string UserName { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string Password { get; set; }
}
