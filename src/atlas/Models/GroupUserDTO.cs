namespace atlas.Models
{
    public class GroupUserDTO
    {

    }
}
