namespace atlas.Models
{
    public enum DispositionType
    {
        CommonControlProvider
    }
}
