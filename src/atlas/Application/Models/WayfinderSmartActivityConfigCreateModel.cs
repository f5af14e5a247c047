namespace Atlas.Application.Models
{
    public class WayfinderSmartActivityConfigCreateModel : WayfinderSmartActivityConfigBaseModel
    {
    }
}
