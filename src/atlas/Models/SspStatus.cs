namespace atlas.Models
{
    public enum SspStatus
    {
        InProgress
    }
}
