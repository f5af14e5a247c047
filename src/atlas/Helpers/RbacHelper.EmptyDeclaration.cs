namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
    }
}
