/*
 * Input fields for a functional role: an id and the role text.
 */
namespace atlas.ViewModels
{
    public class FunctionalRoleCreateModel
    {
        public int Id { get; set; }

        public string Role { get; set; }
    }
}
