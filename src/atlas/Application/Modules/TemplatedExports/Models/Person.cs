/*
 * Plain data holder whose Id and Age are nullable, so either can be absent.
 */
namespace Atlas.Application.Modules.TemplatedExports.Models
{
    public class Person
    {
        public int? Id { get; set; }
        public string FirstName { get; set; }
        public string Email { get; set; }
        public int? Age { get; set; }
    }
}
