/*
 * Authorization outcome; Succeeded is 0, the enum default, and Failed is 1.
 */
namespace Atlas.ServiceContracts;

public enum AuthOpResultType
{
    Succeeded,
    Failed
}
