/*
 * Carries a user name and a message text as two settable strings.
 */
namespace atlas.Controllers;

public class MessageDto
{
    public string User { get; set; }
    public string Text { get; set; }
}
